/*
 * Keeps engine state across runs. PersistenceFields is saved as JSON with full type names in
 * JpersistenceFields, and the last client id is saved encrypted in model_data.
 * LoadPersistenceFields first migrates an older XML file, persistenceFields: it copies its values
 * into the engine, deletes it and writes the JSON file. Otherwise it loads the JSON file, and if
 * that fails the engine keeps its current object. Most failures are swallowed.
 */
using System;
using System.Xml.Linq;
using System.IO;
using System.IO.IsolatedStorage;
using Newtonsoft.Json;
using SyveTor.Core.Logger;
using SyveTor.Core.Network;
using SyveTor.Core.Utils;

namespace SyveTor.Core.Cache
{
    public class PersistenceCache
    {
        public static void SavePersistenceFields()
        {
			try
			{
				var  jsonSerializerSettings = new JsonSerializerSettings(){ TypeNameHandling = TypeNameHandling.All };
				// TypeNameHandling.All writes $type for every object, and
				// LoadPersistenceFieldsAsObject uses the same setting to read the data back.
				string serialized = JsonConvert.SerializeObject(Engine.Instance.PersistenceFields, jsonSerializerSettings); //saving as json
			    // Writes with File directly but through the same root path, so IsFileExists and
			    // Delete on JpersistenceFields find this file.
			    File.WriteAllText(Engine.Instance.Core.GetRootDirectoryPath("JpersistenceFields"), serialized);
			}
			catch{}
        }

		public static void SaveLastClientId(string clientId)
		{
			try
			{
				// Any failure to encrypt or write is silently dropped.
				string encrypted = Crypto.LpEncryptString (clientId);
			    Engine.Instance.CacheController.SaveString("model_data", encrypted);
			}
			catch{}
		}

		public static void DeleteLastClientId()
		{
			Engine.Instance.CacheController.Delete ("model_data");
		}

		public static string GetLastClientId()
		{
			string resultString = Engine.Instance.CacheController.LoadString("model_data");

            if (string.IsNullOrWhiteSpace(resultString))
            {
                try
                {
                    // When the cache copy is missing or blank, the id is read from isolated
                    // storage under the same name. Failures there are logged and ignored.
                    using (StreamReader streamReader = new StreamReader(IsolatedStorageFile.GetUserStoreForApplication().OpenFile("model_data", FileMode.Open, FileAccess.Read, FileShare.Read)))
                    {
                        resultString = streamReader.ReadToEnd();
                    }
                }
                catch (Exception ex)
                {
                    LpLogger.LOG_D("Cannot read client id from isolated storage (ignore it)", ex);
                }
            }


            if (string.IsNullOrWhiteSpace(resultString))
            {
                return null;
            }
            else
            {
                // A value wrapped in the data-contract <string xmlns=...> element is reduced to
                // its inner text before decryption.
                if (resultString.StartsWith("<string xmlns"))
				{
					resultString = resultString.Replace ("<string xmlns=\"http://schemas.microsoft.com/2003/10/Serialization/\">", "").Replace ("</string>", "");
				}

				try
				{
					// A value that cannot be decrypted gives null, the same as a missing id.
					return Crypto.LpDecryptString (resultString);
				}
				catch
				{
					return null;
				}
            }
		}

        public static void DeletePersistenceFields()
        {
            Engine.Instance.CacheController.Delete("JpersistenceFields");
        }

        public static bool PersistenceFieldsExist()
        {
            return Engine.Instance.CacheController.IsFileExists("JpersistenceFields");
        }

        public static void LoadPersistenceFields()
		{
			//old xml format
			try{
                string content = Engine.Instance.CacheController.LoadString ("persistenceFields");
                if (!string.IsNullOrWhiteSpace (content)) {
                    // Replaces the namespaced root tag with a bare one, so that the children fall
                    // out of the default namespace and Element lookups by plain name find them.
                    content = content.Replace ("<PersistenceFields xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns=\"http://schemas.datacontract.org/2004/07/BackendLibrary.CacheFolder\">", "<PersistenceFields>");
                    var xmlRoot = XDocument.Load (new StringReader (content)) .Root;
					Engine.Instance.PersistenceFields.PartnerId = Convert.ToInt32(xmlRoot.Element("PartnerId").Value);
					Engine.Instance.PersistenceFields.ServerUrl = xmlRoot.Element("ServerUrl").Value;

					Engine.Instance.User.LastSelectedCityId = Convert.ToInt32(xmlRoot.Element("SelectedCityId").Value);
					Engine.Instance.User.LastSelectedLanguageId = Convert.ToInt32(xmlRoot.Element("SelectedLanguageId").Value);
                    // The values are copied first, then the old file is deleted and the JSON file
                    // is written, so the migration runs only once.
                    Engine.Instance.CacheController.Delete ("persistenceFields");
                    SavePersistenceFields ();
					return;
                }
			}
			catch{Engine.Instance.CacheController.Delete ("persistenceFields"); }

            var data = LoadPersistenceFieldsAsObject();
            // Null means the JSON file is missing or unreadable, and the engine keeps its existing
            // PersistenceFields.
            if (data != null)
            {
				Engine.Instance.PersistenceFields = data;
            }
        }



		public static PersistenceFields LoadPersistenceFieldsAsObject()
        {
			try {
				var jsonSerializerSettings = new JsonSerializerSettings(){ TypeNameHandling = TypeNameHandling.All };
				return JsonConvert.DeserializeObject<PersistenceFields> (File.ReadAllText (Engine.Instance.Core.GetRootDirectoryPath ("JpersistenceFields")), jsonSerializerSettings);
            } catch
            {
                return null;  //will set default
            }
        }
	}

	public class PersistenceFields
	{
		public int PartnerId { get; set; }

        public string ServerUrl { get; set; }

        public bool FirstContentTaskWasDone { get; set; } 
        
		public bool AuthorizationWasDone { get; set; }

		public bool WasPromocodeEntered { get; set; }

        /// <summary>
        /// Defaults take the partner id and server URL from the engine core and set every flag to
        /// false. Newtonsoft runs this constructor before it overwrites properties from JSON.
        /// </summary>
        public PersistenceFields()
        {
            PartnerId = Engine.Instance.Core.GetPartnerId();
            ServerUrl = Engine.Instance.Core.GetServerUrl();
            FirstContentTaskWasDone = false;
            AuthorizationWasDone = false;
            WasPromocodeEntered = false;
        }
    }
}
