/*
 * Exposes two public static string values for other code to read; being plain fields rather than
 * const, they can be reassigned.
 */
namespace SolvoRio.UpdateManager.Update_Controller
{
    public class Table_Name
    {
        public Table_Name()
        {
        }
        public static string Server_Tariff = "HSCODE";
    }

    public class Tariff_PDK_Fieldname
    {
        public Tariff_PDK_Fieldname()
        {
        }
        public static string Line = "LINE_TEXT";
    }
}
