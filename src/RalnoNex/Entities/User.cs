/*
 * Rows for a User login, a Form id and name, and a per-user setting. User keeps ID and AKTIF as
 * ints, whereas Kullanici has a string ID and a bool AKTIF, so the two cannot be copied field for
 * field.
 */
namespace RalnoNex.Entities
{
    public class User
    {
        public int ID { get; set; }
        public int AKTIF { get; set; }
        public string USERCODE { get; set; }
        public string PASSWORD { get; set; }

    }
    public class Form
    {
        public int ID { get; set; }
        public string FORMADI { get; set; }
    }

    /// <summary>
    /// Like Settings without NAME; VALUE is text and must be parsed by its reader.
    /// </summary>
    public class UserElTerminaliSettings
    {
        public int ID { get; set; }
        public string PARAMETRE { get; set; }
        public string DESCRIPTION { get; set; }
        public string VALUE { get; set; }

    }
}
