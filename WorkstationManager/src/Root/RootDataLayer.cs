/*
 * Wraps the file, XML and PostgreSQL access for a root folder behind methods that report failure
 * through an out message instead of throwing. Each method first sets that message to empty, so a
 * caller can tell a failure (message set) from a plain null or empty result (message empty). Each
 * database method opens its own Npgsql connection from the given connection string and disposes it
 * before returning. The class holds no fields, so calls share nothing and can come in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using D2Contracts;
using Npgsql;

namespace WorkstationManager.Root
{
    /// <summary>
    /// Reads and writes the files of the root folder and its database. Exceptions never escape:
    /// they become an error message and a false or null result.
    /// </summary>
    public class RootDataLayer
    {
        /// <summary>
        /// A missing file gives null and no error.
        /// </summary>
        public XDocument ReadXml(
            string file,
            out string error_message)
        {
            // Reset first so that a null result with an empty message means "no file", and a null
            // with a message means the load failed.
            error_message = string.Empty;

            try
            {
                // A file that exists but is not well-formed XML makes Load throw, which lands in
                // the catch below.
                return File.Exists(file) ? XDocument.Load(file) : null;
            }
            catch (Exception ex)
            {
                error_message = ex.Message;
                return null;
            }
        }

        public bool WriteXml(
            XDocument document,
            string file,
            out string error_message)
        {
            error_message = string.Empty;

            try
            {
                // Save creates or overwrites the file; a null document throws here and is reported
                // like any other failure.
                document.Save(file);
                return true;
            }
            catch (Exception ex)
            {
                error_message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// One LicenceInfo per licence of the system licence, its Status holding the Count.
        /// </summary>
        public List<LicenceInfo> ReadSystemLicence(
            string system_licence_file,
            out string error_message)
        {
            error_message = string.Empty;

            try
            {
                // A missing root, a missing Count attribute or a non-integer Count throws, so the
                // whole list becomes null rather than partial. A missing Id only gives a null Id,
                // because the string cast of a null attribute is null. Example: a Licence element
                // with Id "A" and Count "3" becomes Id "A", Status 3.
                return XDocument.Load(system_licence_file).Root.Elements("Licence")
                    .Select(licence => new LicenceInfo
                    {
                        Id = (string)licence.Attribute("Id"),
                        Status = (int)licence.Attribute("Count")
                    })
                    .ToList();
            }
            catch (Exception ex)
            {
                error_message = ex.Message;
                return null;
            }
        }

        public List<LicenceInfo> ReadLicenceInfo(
            string xml_licence_info_file,
            out string error_message)
        {
            error_message = string.Empty;

            try
            {
                // Unlike ReadXml, a missing file throws here, so it gives null with a message.
                using (var stream = File.OpenRead(xml_licence_info_file))
                {
                    // A document whose shape does not match what XmlSerializer expects for
                    // List<LicenceInfo> throws InvalidOperationException, caught below.
                    return (List<LicenceInfo>)new XmlSerializer(typeof(List<LicenceInfo>)).Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                error_message = ex.Message;
                return null;
            }
        }

        public bool CanConnect(
            string connection_string,
            out string error_message)
        {
            error_message = string.Empty;

            try
            {
                using (var connection = new NpgsqlConnection(connection_string))
                {
                    // Only opening is tested; the using block closes the connection as soon as
                    // true is returned.
                    connection.Open();
                    return true;
                }
            }
            catch (Exception ex)
            {
                error_message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// A setting that is not stored gives null.
        /// </summary>
        public string ReadSetting(
            string connection_string,
            string name,
            out string error_message)
        {
            error_message = string.Empty;

            try
            {
                using (var connection = new NpgsqlConnection(connection_string))
                using (var command = new NpgsqlCommand("SELECT value FROM settings WHERE name = @name", connection))
                {
                    connection.Open();
                    command.Parameters.AddWithValue("name", name);
                    // ExecuteScalar gives null when no row matches and DBNull for a NULL value;
                    // the as cast turns both, and any non-text value, into null.
                    return command.ExecuteScalar() as string;
                }
            }
            catch (Exception ex)
            {
                error_message = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Each workstation as its name (Item1) and licence id (Item2).
        /// </summary>
        public List<Tuple<string, string>> ReadWorkstations(
            string connection_string,
            out string error_message)
        {
            error_message = string.Empty;

            try
            {
                using (var connection = new NpgsqlConnection(connection_string))
                using (var command = new NpgsqlCommand("SELECT name, licence FROM workstations ORDER BY name", connection))
                {
                    connection.Open();
                    using (var reader = command.ExecuteReader())
                    {
                        var workstations = new List<Tuple<string, string>>();
                        while (reader.Read())
                        {
                            // GetString throws on a NULL column, which ends the whole read with
                            // null and a message instead of a partial list.
                            workstations.Add(Tuple.Create(reader.GetString(0), reader.GetString(1)));
                        }
                        // Returning inside the using blocks still disposes the reader, the command
                        // and the connection, in that order.
                        return workstations;
                    }
                }
            }
            catch (Exception ex)
            {
                error_message = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Replaces all the stored workstations in one transaction.
        /// </summary>
        public bool WriteWorkstations(
            string connection_string,
            List<Tuple<string, string>> workstations,
            out string error_message)
        {
            error_message = string.Empty;

            try
            {
                using (var connection = new NpgsqlConnection(connection_string))
                {
                    connection.Open();
                    using (var transaction = connection.BeginTransaction())
                    {
                        // The delete and every insert run in one transaction. If any step throws,
                        // the transaction is disposed without Commit and rolled back, so the table
                        // keeps its earlier rows.
                        new NpgsqlCommand("DELETE FROM workstations", connection, transaction).ExecuteNonQuery();
                        // An empty list commits an empty table; a null list throws here, after the
                        // delete but before Commit, so the delete is rolled back.
                        foreach (var workstation in workstations)
                        {
                            var command = new NpgsqlCommand("INSERT INTO workstations (name, licence) VALUES (@name, @licence)", connection, transaction);
                            command.Parameters.AddWithValue("name", workstation.Item1);
                            command.Parameters.AddWithValue("licence", workstation.Item2);
                            command.ExecuteNonQuery();
                        }
                        transaction.Commit();
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                error_message = ex.Message;
                return false;
            }
        }
    }
}
