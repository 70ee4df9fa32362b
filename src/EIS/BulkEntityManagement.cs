using System;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Text;
using MinoTia.HL7.ITS.Extension.EIS;
using static MinoTia.EIS.Registry;

namespace MinoTia.EIS
{
    /// <summary>
    /// Imports physicians from a UTF-8 file of values separated by ';': a first line naming the columns
    /// (EntityIdentifier, then trait identifiers), then one physician a line.
    /// </summary>
    public class BulkEntityManagement : IBulkEntityManagement
    {
        private const string Physician = "Physician";

        /// <summary>
        /// Creates (Insert), updates (Update) or either (InsertOrUpdate) each physician through the entity rules;
        /// returns one row a line: its number, the entity identifier and the result. The priority is not used.
        /// </summary>
        public DataTable ImportPhysicians(byte[] file, string domain, string importOption, string priority)
        {
            if (importOption != "Insert" && importOption != "Update" && importOption != "InsertOrUpdate")
                throw new FaultException("Import option not supported: " + importOption);
            Required(file, "file");
            CheckTypeOnDomain(domain, Physician);
            var table = new DataTable("ImportResult");
            table.Columns.Add("Line", typeof(int));
            table.Columns.Add("EntityIdentifier");
            table.Columns.Add("Result");
            var lines = Encoding.UTF8.GetString(file).TrimStart('\uFEFF').Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            var columns = lines[0].Split(';');
            var entities = new EntityManagement();
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim() == "") continue;
                var values = lines[i].Split(';');
                var entity = new Entity { domainIdentifier = domain, entityTypeIdentifier = Physician, entityIdentifier = values[0], traits = new TraitList() };
                entity.traits.AddRange(columns.Skip(1).Select((trait, j) => new Trait { identifier = trait, value = j + 1 < values.Length ? values[j + 1] : "" }));
                string result;
                try
                {
                    if (importOption == "Update" || importOption == "InsertOrUpdate" && EntityExists(domain, Physician, values[0]))
                    {
                        entities.UpdateTraitValues(entity);
                        result = "Updated";
                    }
                    else
                    {
                        entity.entityIdentifier = entities.CreateEntity(entity);
                        result = "Created";
                    }
                }
                catch (FaultException e)
                {
                    result = e.Message;
                }
                table.Rows.Add(i + 1, entity.entityIdentifier, result);
            }
            return table;
        }
    }
}
