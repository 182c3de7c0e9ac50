// The library's example: each part called as a caller would, and what comes back printed.
using System.Dynamic;
using System.IO.Abstractions;
using GallaTor.Domain.DataModels;
using GallaTor.Domain.Models;
using GallaTor.Domain.Update.Entities;
using GallaTor.Mapping;
using GallaTor.Security;
using Lordaren.Authentication.DTOs;
using Lordaren.Authentication.Entities;
using Lordaren.Authentication.Validators;
using Lordaren.Core;
using Lordaren.Core.Models;
using Lordaren.Core.StrongIds;
using Lordaren.Ref.ApiCalls;
using Lordaren.Ref.DataModels;
using Lordaren.Ref.StrongIds;
using Microsoft.Extensions.Options;

// A herd number, formatted, and its department.
var cheptel = new TiersId("FR67123456", TypologieTiers.Cheptel);
Console.WriteLine($"Cheptel : {cheptel.FormattedNumeroTiers}, département {(int)cheptel.ToDepartement()}");

// An address and its response.
var adresse = new Adresse();
adresse.SetDestinataire1("GAEC du Ried");
adresse.SetAdresseVoie("2 rue des Prés");
adresse.SetCodePostal("67000");
adresse.SetCommune("Strasbourg");
adresse.SetTelephone1("0388123456");
Console.WriteLine($"Adresse : {adresse.ToResponse()}");

// A ledger created, and one loaded from a database row.
var compta = Comptabilite.Create("C01", "Comptabilité générale", new DateOnly(2025, 1, 1));
Console.WriteLine($"Comptabilité créée : {compta.Id.CptId} {compta.Libelle} depuis {compta.DateDebutValidite:yyyy-MM-dd}");
dynamic row = new ExpandoObject();
row.IdComptabilite = "C02"; row.Libelle = "Comptabilité annexe"; row.Groupe = "G1";
row.DtDebValidite = new DateOnly(2024, 1, 1); row.DtFinValidite = (DateOnly?)null;
row.UCre = 1; row.DCre = new DateTime(2024, 1, 1); row.UMaj = 2; row.DMaj = new DateTime(2024, 6, 1);
var chargee = DataModelBuilder.FromRow<ComptabiliteId, Comptabilite>((object)row);
Console.WriteLine($"Comptabilité chargée : {chargee.Id.CptId} {chargee.Libelle}, groupe {chargee.Groupe}, modifiée par {chargee.UserModification.UsrId}");

// A user request validated: one valid, one with an empty name.
var validator = new CreateUserRequestValidator(Options.Create(new PasswordPolicySettings { RequiredLength = 8, RequireDigit = true }));
var demande = new CreateUserRequest("LP", "jdupont", "secret123", null, "JDU", "Dupont", "Jean", "67", "j.dupont@example.fr", null);
Console.WriteLine($"Demande valide : {validator.Validate(demande).IsValid}");
var invalide = validator.Validate(demande with { Nom = "" });
Console.WriteLine($"Demande sans nom : {invalide.IsValid}");
foreach (var erreur in invalide.Errors)
    Console.WriteLine($"  {erreur.PropertyName} : {erreur.ErrorMessage}");

// An application mapped back from its response, and forward again.
var application = Mapper.Map<Application>(new ApplicationResponse(3, "Gestion", "GEST"));
Console.WriteLine($"Application : {application.Id.AppId} {application.Nom} -> {Mapper.Map<ApplicationResponse>(application)}");

// The relative URI of a Ref organismes call.
var getAll = new RefApiCallBuilder("api").Organismes.GetAll(true, new DateOnly(2025, 3, 1), new ComptabiliteId("C01"));
Console.WriteLine($"Appel : {getAll.Method} {getAll.RelativeUri}");

// A version of the application from the files of a store folder.
var store = Directory.CreateTempSubdirectory("lordaren-store-");
try
{
    Directory.CreateDirectory(Path.Combine(store.FullName, "lib"));
    File.WriteAllText(Path.Combine(store.FullName, "app.exe"), "abc");
    File.WriteAllText(Path.Combine(store.FullName, "lib", "core.dll"), "core");
    var fileSystem = new FileSystem();
    var dossier = fileSystem.DirectoryInfo.New(store.FullName);
    var version = AppVersion.Create(application, "1.2.0", true, dossier, dossier.GetFiles("*", SearchOption.AllDirectories).ToList());
    Console.WriteLine($"Version {version.Version} (release : {version.IsRelease}, disponible : {version.IsAvailable})");
    foreach (var fichier in version.Files.OrderBy(f => f.CheminRelatif))
        Console.WriteLine($"  [{fichier.CheminRelatif}] {fichier.NomFichier} {fichier.Taille} o {fichier.Hash[..16]}…");
}
finally
{
    store.Delete(recursive: true);
}
