// Plain stand-in for the Access DAO interop assembly (Microsoft.Office.Interop.Access.Dao): only what this
// project calls. The Access database engine (DAO/Jet) is not on this machine, so OpenDatabase always fails.
using System;

namespace Microsoft.Office.Interop.Access.Dao {
    public interface _DBEngine {
        Database OpenDatabase(string path, object option1, object option2, object option3);
    }

    public class DBEngine : _DBEngine {
        public Database OpenDatabase(string path, object option1, object option2, object option3) {
            throw new NotSupportedException("The Access database engine (DAO/Jet) is not available here, so " + path + " cannot be opened.");
        }
    }

    public interface Database {
        Recordset OpenRecordset(string source, object option1, object option2, object option3);
        void Close();
    }

    public interface Recordset {
        void Update(int updateType, bool force);
        void AddNew();
        int RecordCount { get; }
        Fields Fields { get; }
        void Close();
    }

    public interface Fields {
        Field this[string name] { get; }
    }

    public interface Field {
        object Value { get; set; }
    }

    public enum UpdateTypeEnum { dbUpdateRegular = 1 }
}
