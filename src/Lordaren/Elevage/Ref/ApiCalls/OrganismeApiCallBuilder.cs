/*
 * Builds HTTP call descriptions for the organism endpoints under the base route plus
 * "/organismes": a GET listing with optional filters, and a GET by id.
 */
using Lordaren.Ref.StrongIds;
using GallaTor.Net.Http;
using System.Net.Http;

namespace Lordaren.Elevage.Ref.ApiCalls;

public sealed class OrganismeApiCallBuilder: BaseApiCallBuilder
{
    public OrganismeApiCallBuilder(string baseRoute): base(baseRoute + "/organismes" ){ }

    public EmptyApiCall GetAll(bool? withExterne, DateOnly? dateRecherche, ComptabiliteId? comptaId)
    {
        var retVal = NewEmptyCall(HttpMethod.Get, 1);
        // Each filter becomes a query parameter only when supplied; for example, withExterne true
        // with the others null yields only withEx.
        if(withExterne.HasValue)
        {
            retVal.AddParam("withEx", withExterne.Value);
        }

        if(dateRecherche.HasValue)
        {
            retVal.AddParam("dtRech", dateRecherche.Value);
        }

        if (comptaId is not null)
        {
            retVal.AddParam("compta", comptaId.CptId);
        }

        return retVal;
    }

    public EmptyApiCall GetById(OrganismeId orgId)
    {
        var retVal = NewEmptyCall(HttpMethod.Get, 1);
        retVal.AddPath(orgId.ToString());
        return retVal;
    }
}
