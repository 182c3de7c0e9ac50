using System;
using Lordaren.Ref.StrongIds;
using GallaTor.Domain.DataModels;

namespace Lordaren.Ref.DataModels
{
    /// <summary>
    /// DBO Comptabilités
    /// </summary>
    public sealed class Comptabilite : DataModelUserTracking<ComptabiliteId, Comptabilite>
    {
        #region -- Ctor --       
        /// <summary>
        /// Cré la comptabilité à partir d'un objet POCO issu du DAL
        /// </summary>
        /// <param name="model"></param>
        private Comptabilite(dynamic model)
            : base(ComptabiliteId.None)
        {
            // The identifier starts as ComptabiliteId.None; the real one is the value
            // PopulateFromDb builds from IdComptabilite.
            LoadFromDb(model);
        }
        #endregion


        #region -- Constructeur --
        /// <summary>
        /// Cré la Comptabilité
        /// </summary>
        /// <param name="id"></param>
        /// <param name="libelle"></param>
        /// <param name="dtDebValidite"></param>
        private Comptabilite(ComptabiliteId id, string libelle, DateOnly dtDebValidite)
            : base(id)
        {
            Libelle = libelle;
            // Groupe starts as empty rather than null: a new entity has no group until LinkGroupe
            // is called.
            Groupe = string.Empty;
            DateDebutValidite = dtDebValidite;
            DateFinValidite = null;
        }

        /// <summary>
        /// Créer la comptabilité
        /// </summary>
        /// <param name="id"></param>
        /// <param name="libelle"></param>
        /// <param name="dtDebValidite"></param>
        /// <returns></returns>
        public static Comptabilite Create(string id, string libelle, DateOnly dtDebValidite)
        {
            ArgumentException.ThrowIfNullOrEmpty(id);
            ArgumentException.ThrowIfNullOrEmpty(libelle);
            // DateOnly's default (1 January 0001) counts as "not supplied", so that date can never
            // be a start of validity.
            if (dtDebValidite == default)
            {
                throw new ArgumentNullException(nameof(dtDebValidite));
            }
            return new Comptabilite(new(id), libelle, dtDebValidite);
        }
        #endregion
        #region -- Proprietes --
        /// <summary>
        /// Libellé
        /// </summary>
        public string Libelle { get; private set; }

        /// <summary>
        /// Groupe auquel est rattaché la comptabilité
        /// </summary>
        public string Groupe { get; private set; }

        /// <summary>
        /// Date début de validité
        /// </summary>
        public DateOnly DateDebutValidite { get; private set; }
       
        /// <summary>
        /// Date fin de validité
        /// </summary>
        public DateOnly? DateFinValidite {  get; private set; }
        #endregion

        #region --  Methodes --
        /// <summary>
        /// Rattacher la comptabilité à un groupe
        /// </summary>
        /// <param name="groupe"></param>
        public void LinkGroupe(string groupe)
        {
            // Only null is rejected; an empty string is accepted and puts Groupe back to its
            // unlinked creation state.
            ArgumentNullException.ThrowIfNull(groupe);
            Groupe = groupe;
        }

        /// <summary>
        /// Clôture la comptabilité
        /// </summary>
        /// <param name="dtFinValidite"></param>
        public void CloseComptabilite(DateOnly dtFinValidite)
        {
            // Any date is accepted, even one before DateDebutValidite, and a later call overwrites
            // an earlier closing date.
            DateFinValidite = dtFinValidite;
        }

        /// <summary>
        /// Alimentation de l'objet à partir du POCO correspondant au DAL
        /// </summary>
        /// <param name="poco"></param>
        protected override ComptabiliteId PopulateFromDb(dynamic poco, string typeName)
        {
            // Binding on the dynamic poco happens at run time, so a renamed or missing column
            // throws a RuntimeBinderException here rather than failing the build.
            Libelle = poco.Libelle;
            Groupe = poco.Groupe;
            DateDebutValidite = poco.DtDebValidite;
            // A null DtFinValidite keeps the entity open.
            DateFinValidite = poco.DtFinValidite;

            PopulateUserTrackingFromDb(poco);

            return new ComptabiliteId(poco.IdComptabilite);
        }
        #endregion
    }
}
