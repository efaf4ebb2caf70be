/*
 * Copies the bundled JNYX.db out of the app archive into persistent storage on first run, opens
 * and closes a database connection on it, then loads the StateChoose scene three seconds later.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using Mono.Data.Sqlite;
using System.Data.Sql;
using System.Data.SqlClient;

// *
// *  控制数据库创建
// *

public class DbCreate : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
		
		string FilePath = Application.persistentDataPath + "/JNYX.db";
        if (!File.Exists(FilePath))
        {
            // Runs only when no copy exists yet, so data already saved on the device is kept.
            WWW load = new WWW("jar:file://" + Application.dataPath + "!/assets/JNYX.db");
            yield return load;
            File.WriteAllBytes(FilePath, load.bytes);
        }

        DbAccess dbaccess = new DbAccess("URI=file:" + FilePath);                      
        dbaccess.CloseSqlConnection();
        Releas();
	}
	
	void Releas () {
		
		Invoke("onRelease",3f);
	}

	void onRelease () {
		Application.LoadLevel("StateChoose");
	}
}
