using System;
using System.Net.Http;
using Lordaren.Ref.StrongIds;
using GallaTor.Net.Http;

namespace Lordaren.Ref.ApiCalls;

/// <summary>
/// Instances réutilisables d'ApiCall relatis aux organismes.
/// </summary>
public sealed class OrganismeApiCallBuilder : BaseApiCallBuilder
{
    /// <summary>
    /// Every route built here is appended to the base route, so "/organismes" sits under whatever
    /// prefix the caller passes, for example "{base}/ref/organismes".
    /// </summary>
    public OrganismeApiCallBuilder(string baseRoute) : base ($"{baseRoute}/organismes") { }

    /// <summary>
    /// <c>GET /organismes</c>
    /// </summary>
    /// <param name="withExterne">Renvoyer aussi les organismes externes.</param>
    /// <param name="dateRecherche">Date utilisée pour filtrer les organismes (null pour aucun filtrage).</param>
    /// <param name="comptaId">Id de comptabilité (null pour toutes les comptabilités).</param>
    public EmptyApiCall GetAll(bool? withExterne, DateOnly? dateRecherche, ComptabiliteId? comptaId)
    {
        var call = NewEmptyCall(HttpMethod.Get, 1);

        // Each filter is sent only when it has a value, so a null leaves the parameter off the
        // query and the service applies no filter for it.
        if (withExterne.HasValue) { call.AddParam("withEx", withExterne.Value); }

        if (dateRecherche.HasValue) { call.AddParam("dtRech", dateRecherche.Value); }

        if (comptaId is not null) { call.AddParam("compta", comptaId.CptId); }

        return call;
    }

    /// <summary>
    /// <c>GET /organismes/{id}</c>
    /// </summary>
    public EmptyApiCall GetById(OrganismeId orgId)
    {
        var call = NewEmptyCall(HttpMethod.Get, 1);
        // The id's ToString() becomes the path segment after "/organismes", so its text form must
        // match what the service expects.
        call.AddPath(orgId.ToString());

        return call;
    }
}
