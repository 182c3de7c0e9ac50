/*
 * Holds one accounting parameter: a code and value tied to an accounting id and valid from a start
 * date until an optional end date. New parameters come from Create, which checks its inputs and
 * leaves the id as None with no end date. Stored ones are rebuilt through the private object
 * constructor, whose loading fills the fields in PopulateFromDb. After that, only Update and
 * CloseParam change state.
 */
using GallaTor.Domain.DataModels;
using Lordaren.Ref.StrongIds;

namespace Lordaren.Ref.DataModels
{
    public sealed class ComptabiliteParam : DataModelUserTracking<ComptabiliteParamId, ComptabiliteParam>
    {

        #region ctor

        private ComptabiliteParam(object model) : base(ComptabiliteParamId.None)
        {
            // The id starts as None here, and the stored record then supplies the field values.
            LoadFromDb(model);
        }

        private ComptabiliteParam(ComptabiliteId comptaId, string cdParametre, string valeur, DateOnly dtDebValidite) : base(ComptabiliteParamId.None)
        {
            CodeComptabilite = comptaId;
            CodeParametre = cdParametre;
            Valeur = valeur;
            DateDebutValidite = dtDebValidite;
            // A new parameter is open-ended until CloseParam sets an end date.
            DateFinValidite = null;
        }

        #endregion ctor

        #region Properties

        public ComptabiliteId CodeComptabilite { get; private set; } = null!;
        public string CodeParametre { get; private set; } = null!;
        public string Valeur { get; private set; } = null!;
        public DateOnly DateDebutValidite { get; private set; }
        public DateOnly? DateFinValidite { get; private set; }

        #endregion Properties

        #region Méthodes statiques publiques

        public static ComptabiliteParam Create(ComptabiliteId comptaId, string cdParametre, string valeur, DateOnly dtDebValidite)
        {
            ArgumentNullException.ThrowIfNull(comptaId, nameof(comptaId));
            ArgumentException.ThrowIfNullOrEmpty(cdParametre, nameof(cdParametre));
            ArgumentException.ThrowIfNullOrEmpty(valeur, nameof(valeur));
            // A default DateOnly (0001-01-01) counts as a missing start date and is rejected with
            // ArgumentNullException.
            if (dtDebValidite == default) throw new ArgumentNullException(nameof(dtDebValidite));
            
            return new ComptabiliteParam(comptaId, cdParametre, valeur, dtDebValidite);
        }

        #endregion Méthodes statiques publiques

        #region Méthodes Publics

        public void Update(string valeur)
        {
            ArgumentException.ThrowIfNullOrEmpty(valeur, nameof(valeur));
            
            Valeur = valeur;
        }

        public void CloseParam(DateOnly dtFinValidite)
        {
            // No validation is done, and a later call replaces the earlier end date.
            DateFinValidite = dtFinValidite;
        }
        #endregion Méthodes Publics

        #region DB Section

        protected override ComptabiliteParamId PopulateFromDb(dynamic poco, string typeName)
        {
            // A null column leaves CodeComptabilite at its null! initializer.
            if (poco.CdComptabilite is not null) CodeComptabilite = new ComptabiliteId(poco.CdComptabilite);
            CodeParametre = poco.CdParametre;
            Valeur = poco.Valeur;
            DateDebutValidite = poco.DtDebValidite;
            DateFinValidite = poco.DtFinValidite;

            PopulateUserTrackingFromDb(poco);

            // The stored key goes back to the base class as the return value and is not assigned
            // in this method.
            return new ComptabiliteParamId(poco.IdParamCompta);

        }

        #endregion DB Section

    }
}
