// Builds an ERP database in erp.db from the HANA stand-in's schema, adds three business partners,
// and reads them back through BusinessPartnerRepository.
using Bradatia.Hana.Database.Infrastructure.Data;
using Bradatia.Hana.Database.Repositories.SAPBrazil;
using Sap.Data.Hana;

const string connectionString = "Data Source=erp.db";
// The file is deleted so that the schema's statements and the three inserts run on an empty
// database on every run; File.Delete does nothing when the file is absent.
File.Delete("erp.db");
using (var connection = new HanaConnection(connectionString))
{
    connection.Open();
    using var schema = connection.CreateCommand();
    // schema.sql is read from the output folder (AppContext.BaseDirectory), not from the working
    // directory.
    schema.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"));
    schema.ExecuteNonQuery();

    // F0001 has type "S", so only C0001 and C0002 appear in the customer list.
    foreach (var (code, type, name, balance) in new[] { ("C0001", "C", "Acme Ltda", 1500.0), ("C0002", "C", "Beta S.A.", 0.0), ("F0001", "S", "Gamma Supplies", -320.5) })
    {
        using var insert = connection.CreateCommand();
        insert.CommandText = "INSERT INTO OCRD (CardCode, CardType, CardName, Balance) VALUES (@code, @type, @name, @balance)";
        foreach (var (parameterName, value) in new (string, object)[] { ("@code", code), ("@type", type), ("@name", name), ("@balance", balance) })
        {
            var parameter = insert.CreateParameter();
            parameter.ParameterName = parameterName;
            parameter.Value = value;
            insert.Parameters.Add(parameter);
        }
        insert.ExecuteNonQuery();
    }
}

// This comes after the seeding connection is disposed and before the repository reads, so later
// contexts read this file.
SAPBrazilContext.SetDatabase("SBO", connectionString);
var partners = new BusinessPartnerRepository();

Console.WriteLine("Customers (CardType = 'C'):");
foreach (var partner in partners.Get(x => x.Type == "C"))
{
    Console.WriteLine($"  {partner.Id} {partner.Name} balance {partner.Balance}");
}

var supplier = partners.GetById("F0001");
Console.WriteLine($"GetById(\"F0001\"): {supplier.Name}, type {supplier.Type}, balance {supplier.Balance}");

try
{
    // Only ArgumentException is caught here; any other exception from this lookup ends the
    // program.
    partners.GetById("X9999");
}
catch (ArgumentException exception)
{
    Console.WriteLine($"GetById(\"X9999\"): {exception.Message}");
}
