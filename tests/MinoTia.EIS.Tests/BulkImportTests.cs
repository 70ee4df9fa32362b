/*
 * Runs a bulk import of physicians against the live host and checks the table it returns, with one
 * row per data line of the file. It then runs an update import and expects an unknown import mode
 * to be rejected.
 */
using System.Data;
using System.Linq;
using System.Text;
using Xunit;

namespace MinoTia.EIS.Tests
{
    public class BulkImportTests
    {
        [Fact]
        public void ImportPhysicians()
        {
            var s = new Scenario("Physician");
            var import = Eis.Client<IBulkEntityManagement>();
            var file = Encoding.UTF8.GetBytes($"EntityIdentifier;{s.Trait("String")};{s.Trait("Int")}\n" +
                $"p1{s.Id};Meier;1\np2{s.Id};Muller;many\np3{s.Id};Huber;3\n");
            var rows = import.ImportPhysicians(file, s.Domain, "Insert", "").Rows.Cast<DataRow>().ToList();
            Assert.Equal(new[] { 2, 3, 4 }, rows.Select(r => (int)r["Line"]));
            Assert.Equal(new[] { "Created", "Created" }, new[] { rows[0]["Result"], rows[2]["Result"] });
            Assert.Contains("Data type unknown", (string)rows[1]["Result"]);
            Assert.Equal("Huber", s.Value(s.Read("p3" + s.Id), "String"));

            var update = import.ImportPhysicians(Encoding.UTF8.GetBytes($"EntityIdentifier;{s.Trait("Int")}\np1{s.Id};11\n"), s.Domain, "Update", "");
            Assert.Equal("Updated", update.Rows[0]["Result"]);
            Assert.Equal("11", s.Value(s.Read("p1" + s.Id), "Int"));
            Assert.Throws<System.ServiceModel.FaultException>(() => import.ImportPhysicians(file, s.Domain, "Replace", ""));
        }
    }
}
