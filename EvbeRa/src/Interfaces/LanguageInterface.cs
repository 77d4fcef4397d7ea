/*
 * Declares a contract for language resources: a per-language SQLite connection, text lookups by
 * table and keys, and file reading.
 */
using SQLite;

namespace EvbeRa.Interfaces
{
	public interface LanguageInterface
	{
		SQLiteConnection GetInterfaceConnection(string LanguageID);
		string GetXmlConnection(string xmlFIle);
		int GetVersion();
		string GetValueCat(string tableName, string cat, string head);
		string GetValueHead(string tableName, string head);
		string ReadFile(string fileName);

	}
}
