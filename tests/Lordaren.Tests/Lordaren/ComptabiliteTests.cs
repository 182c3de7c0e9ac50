/*
 * Checks the ledger models Comptabilite, ComptabiliteParam and ComptabiliteSync. It covers their
 * Create factories, the methods that change them, and their loading from a row through
 * DataModelBuilder.FromRow. Row and AssertTracking work as a pair: each row gets fixed creation
 * and update columns, which AssertTracking then expects on the loaded model. The last test checks
 * a RefErrors code, message and status.
 */
using System.Dynamic;
using System.Net;
using GallaTor.Domain.DataModels;
using GallaTor.Domain.Entities;
using Lordaren.Ref.DataModels;
using Lordaren.Ref.Errors;
using Lordaren.Ref.StrongIds;

namespace Lordaren.Tests.Lordaren;

public class ComptabiliteTests
{
    private static readonly DateOnly Debut = new(2024, 1, 1);
    private static readonly DateTime Cre = new(2024, 1, 2, 8, 0, 0);
    private static readonly DateTime Maj = new(2024, 3, 4, 9, 0, 0);

    // A row carrying the given columns plus the user-tracking ones.
    private static ExpandoObject Row(params (string Name, object? Value)[] columns)
    {
        // ExpandoObject is used through its dictionary interface, so columns can be added by name
        // at run time and later read as dynamic members.
        IDictionary<string, object?> row = new ExpandoObject();
        foreach (var (name, value) in columns) row[name] = value;
        // These four columns hold the fixed user ids 7 and 8 and the Cre and Maj stamps, which
        // AssertTracking expects to find on every model.
        row["UCre"] = 7; row["DCre"] = Cre; row["UMaj"] = 8; row["DMaj"] = Maj;
        return (ExpandoObject)row;
    }

    private static void AssertTracking<TId, TModel>(DataModelUserTracking<TId, TModel> model)
        where TId : IEntityKey
        where TModel : DataModelUserTracking<TId, TModel>
    {
        Assert.Equal(7, model.UserCreation.UsrId);
        Assert.Equal(Cre, model.DateCreation);
        Assert.Equal(8, model.UserModification.UsrId);
        Assert.Equal(Maj, model.DateModification);
    }

    [Fact]
    public void Comptabilite_is_created_linked_and_closed()
    {
        var compta = Comptabilite.Create("C01", "Ledger", Debut);
        Assert.Equal(new ComptabiliteId("C01"), compta.Id);
        Assert.Equal("Ledger", compta.Libelle);
        // Without a group, Create leaves Groupe as an empty string rather than null.
        Assert.Equal(string.Empty, compta.Groupe);
        Assert.Equal(Debut, compta.DateDebutValidite);
        Assert.Null(compta.DateFinValidite);

        compta.LinkGroupe("G1");
        compta.CloseComptabilite(new DateOnly(2024, 12, 31));
        Assert.Equal("G1", compta.Groupe);
        Assert.Equal(new DateOnly(2024, 12, 31), compta.DateFinValidite);
    }

    [Fact]
    public void Comptabilite_Create_refuses_empty_id_empty_libelle_and_default_date()
    {
        Assert.Throws<ArgumentException>(() => Comptabilite.Create("", "Ledger", Debut));
        Assert.Throws<ArgumentException>(() => Comptabilite.Create("C01", "", Debut));
        // The default date is refused with ArgumentNullException, while the empty strings above
        // throw ArgumentException.
        Assert.Throws<ArgumentNullException>(() => Comptabilite.Create("C01", "Ledger", default));
    }

    [Fact]
    public void ComptabiliteParam_is_created_updated_and_closed()
    {
        // An empty value is refused for a parameter.
        Assert.Throws<ArgumentException>(() => ComptabiliteParam.Create(new("C01"), "TVA", "", Debut));

        var param = ComptabiliteParam.Create(new("C01"), "TVA", "20", Debut);
        // Create does not assign a real id, so the parameter starts with ComptabiliteParamId.None.
        Assert.Equal(ComptabiliteParamId.None, param.Id);
        Assert.Equal(new ComptabiliteId("C01"), param.CodeComptabilite);
        Assert.Equal(("TVA", "20", Debut), (param.CodeParametre, param.Valeur, param.DateDebutValidite));
        Assert.Null(param.DateFinValidite);

        param.Update("5.5");
        param.CloseParam(new DateOnly(2024, 6, 30));
        Assert.Equal("5.5", param.Valeur);
        Assert.Equal(new DateOnly(2024, 6, 30), param.DateFinValidite);
    }

    [Fact]
    public void ComptabiliteSync_is_created_and_stamped_now()
    {
        // The creation stamp is checked to fall between a time read before Create and a time read
        // after it.
        var before = DateTime.Now;
        var sync = ComptabiliteSync.Create(new("C01"), "SAGE");
        Assert.Equal(new ComptabiliteSyncId(new ComptabiliteId("C01"), "SAGE"), sync.Id);
        Assert.InRange(sync.DateTimeLastSync, before, DateTime.Now);

        var created = sync.DateTimeLastSync;
        // The pause lets the clock move past the creation stamp, so the strict greater-than check
        // below can hold.
        Thread.Sleep(20);
        sync.UpdateLastSyncToNow();
        Assert.True(sync.DateTimeLastSync > created);
    }

    [Fact]
    public void Each_ledger_model_loads_from_a_row()
    {
        // Column names differ from property names, for example DtDebValidite feeds
        // DateDebutValidite, so the loader maps each column explicitly.
        var compta = DataModelBuilder.FromRow<ComptabiliteId, Comptabilite>(Row(
            ("IdComptabilite", "C01"), ("Libelle", "Ledger"), ("Groupe", "G1"),
            ("DtDebValidite", Debut), ("DtFinValidite", null)));
        Assert.Equal(new ComptabiliteId("C01"), compta.Id);
        Assert.Equal(("Ledger", "G1", Debut), (compta.Libelle, compta.Groupe, compta.DateDebutValidite));
        Assert.Null(compta.DateFinValidite);
        AssertTracking(compta);

        var param = DataModelBuilder.FromRow<ComptabiliteParamId, ComptabiliteParam>(Row(
            ("IdParamCompta", 42), ("CdComptabilite", "C01"), ("CdParametre", "TVA"), ("Valeur", "20"),
            ("DtDebValidite", Debut), ("DtFinValidite", (DateOnly?)new DateOnly(2024, 6, 30))));
        Assert.Equal(new ComptabiliteParamId(42), param.Id);
        Assert.Equal(new ComptabiliteId("C01"), param.CodeComptabilite);
        Assert.Equal(("TVA", "20", Debut), (param.CodeParametre, param.Valeur, param.DateDebutValidite));
        Assert.Equal(new DateOnly(2024, 6, 30), param.DateFinValidite);
        AssertTracking(param);

        var sync = DataModelBuilder.FromRow<ComptabiliteSyncId, ComptabiliteSync>(Row(
            ("CdComptabilite", "C01"), ("CdLogiciel", "SAGE"), ("DtLastSync", Maj)));
        Assert.Equal(new ComptabiliteSyncId(new ComptabiliteId("C01"), "SAGE"), sync.Id);
        Assert.Equal(Maj, sync.DateTimeLastSync);
        AssertTracking(sync);
    }

    [Fact]
    public void RefErrors_Organisme_NotFound_is_a_404_naming_the_organisme()
    {
        var error = RefErrors.Organisme.NotFound(new OrganismeId("ORG1"));

        // The code prefix is the DataModels namespace of Organisme, not the Errors namespace.
        Assert.Equal("Lordaren.Ref.DataModels.Organisme:NotFound", error.Code);
        Assert.Equal("L'organisme identifié 'ORG1' n'a pas été trouvé.", error.Description);
        Assert.Equal(HttpStatusCode.NotFound, error.HttpStatus);
    }
}
