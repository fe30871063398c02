/*
 * Records car ghost data and ghost control data in two static lists. Each list is written with
 * BinaryFormatter to a .dat file under the streaming assets folder, in a folder named from the
 * player, car and map values. It is read back through a binder that limits which types may be
 * rebuilt. The two families run in parallel: add appends to the list, save serializes the whole
 * list, read replaces the list from disk, post uploads the saved file's bytes as a form from a
 * coroutine, and request downloads a file to the same local path. Save must run before post,
 * because post reads the file rather than the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
public class CarGhostRecord : MonoBehaviour
{
    /// <summary>
    /// Resolves each type named in the stream and throws SerializationException for anything
    /// isAllowedType rejects, so a file holding other types fails to deserialize instead of
    /// creating them.
    /// </summary>
    sealed class GhostDataBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Type.GetType returns null when the assembly-qualified name cannot be resolved;
            // isAllowedType treats null as rejected, so unknown names also throw.
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (!isAllowedType(type))
            {
                throw new SerializationException("Unexpected type in ghost data: " + typeName);
            }
            return type;
        }
        /// <summary>
        /// Accepts primitives, enums, strings and types from the assembly that holds
        /// CarGhostRecord; arrays and List&lt;T&gt; pass only when their element type passes,
        /// checked recursively, e.g. List&lt;int[]&gt; goes through List, then array, then int.
        /// </summary>
        static bool isAllowedType(Type type)
        {
            if (type == null) return false;
            if (type.IsArray) return isAllowedType(type.GetElementType());
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return isAllowedType(type.GetGenericArguments()[0]);
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type.Assembly == typeof(CarGhostRecord).Assembly;
        }
    }
    /// <summary>
    /// Shared by all instances; within this class entries are only appended, and readCarGhostData
    /// replaces the whole list.
    /// </summary>
    public static List<CarGhostData> carGhostDataList = new List<CarGhostData>();
    public static void  addCarGhostDataToList ( CarGhostData cgd  ){
        carGhostDataList.Add(cgd);
    }
    /// <summary>
    /// Serializes the whole list, e.g. playerName "p", playerID "42", carID 3, carSize 2 and mapID
    /// 5 write to streamingAssetsPath/p_42_3_2_5/carGhostData.dat; FileMode.Create overwrites an
    /// older file.
    /// </summary>
    public static void  saveCarGhostData ( string playerName , string playerID , int carID , int carSize , int mapID  ){
        string SaveFileName = Application.streamingAssetsPath + "/" + playerName + "_" + playerID + "_" + carID + "_" + carSize + "_" + mapID+"/carGhostData.dat";
        print("saveCarGhostData " + SaveFileName);
        // The folder must exist first, because FileStream does not create missing directories and
        // would throw.
        Directory.CreateDirectory(Path.GetDirectoryName(SaveFileName));
        FileStream fileStream = new FileStream(SaveFileName,FileMode.Create);
        BinaryFormatter binaryFormatter = new BinaryFormatter();
        binaryFormatter.Serialize(fileStream, carGhostDataList);
        fileStream.Close();
    }
    /// <summary>
    /// Uploads what was last saved to disk, not the in-memory list; a missing file only logs an
    /// error.
    /// </summary>
    public void  postCarGhostData ( string playerName , string playerID , int carID , int carSize , int mapID , string url  ){
        string SaveFileName = Application.streamingAssetsPath + "/" + playerName + "_" + playerID + "_" + carID + "_" + carSize + "_" + mapID+"/carGhostData.dat";
        print("postCarGhostData " + SaveFileName);
        if (File.Exists(SaveFileName))
        {
            byte[] data = File.ReadAllBytes(SaveFileName);
            // StartCoroutine is an instance method of MonoBehaviour, so this method needs a live
            // component, unlike save and read.
            StartCoroutine(postCarGhostRecordEx(playerName,playerID,carID,carSize,mapID,  url, data));
            	
        }
        else
        {
            print("error post carGhostData");
        }
    }
    /// <summary>
    /// Supplying a WWWForm makes WWW send a POST; yielding the WWW suspends until the request
    /// finishes, after which a non-null error is logged.
    /// </summary>
    IEnumerator  postCarGhostRecordEx ( string playerName , string playerID , int carID , int carSize , int mapID , string url , byte[] carGhostData  ){
        print("postCarGhostRecordEx");
        // Same folder and file name as the local path without the streaming assets prefix, e.g.
        // p_42_3_2_5/carGhostData.dat.
        string fileName = playerName + "_" + playerID + "_" + carID + "_" + carSize + "_" + mapID+"/carGhostData.dat";
        WWWForm form = new WWWForm();
        form.AddField("carGhostDataType", "carGhostData");
        form.AddField("carGhostDataName", fileName);
        form.AddBinaryData("carGhostData", carGhostData);
        WWW www = new WWW(url, form);
        yield return www;
        if (www.error != null)
        {
            print("error postCarGhostRecordEx is :" + www.error);
        }
        else
        {
            print("request postCarGhostRecordEx ok : " + www.text);
            if (www.text.Contains("error"))
            {
				
            }
        }
    }
    /// <summary>
    /// If no file exists the current list is kept; otherwise it is replaced, and becomes null when
    /// the stream's root object is not a List&lt;CarGhostData&gt;, since as yields null on a
    /// mismatch.
    /// </summary>
    public static void  readCarGhostData ( string playerName , string playerID , int carID , int carSize , int mapID  ){
        string SaveFileName = Application.streamingAssetsPath + "/" + playerName + "_" + playerID + "_" + carID + "_" + carSize + "_" + mapID+"/carGhostData.dat";
        print("readCarGhostData "+ SaveFileName);
		
		
        if (File.Exists(SaveFileName))
        {
            using (FileStream fileStream = new FileStream(SaveFileName, FileMode.Open,FileAccess.Read,FileShare.Read ))
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                // The binder must be set before Deserialize so every type in the stream is
                // checked.
                binaryFormatter.Binder = new GhostDataBinder();
                carGhostDataList = binaryFormatter.Deserialize(fileStream) as List<CarGhostData>;
            }
        }
    }
    /// <summary>
    /// Fetches url/CarGhostData/&lt;same folder&gt;/carGhostData.dat and writes the bytes to the
    /// local path readCarGhostData uses; on a request error nothing is written.
    /// </summary>
    static IEnumerator  requestCarGhostData ( string playerName , string playerID , int carID , int carSize , int mapID , string url  ){
        string urlPath = url + "/CarGhostData/" + playerName + "_" + playerID + "_" + carID + "_" + carSize + "_" + mapID+"/carGhostData.dat";
        WWW www = new WWW(urlPath);
        yield return www;
        if (www.error != null)
        {
			
        }
        else
        {
            string filePath = Application.streamingAssetsPath + "/" + playerName + "_" + playerID + "_" + carID + "_" + carSize + "_" + mapID+"/carGhostData.dat";
            byte[] carGhostData = www.bytes;
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            File.WriteAllBytes(filePath, carGhostData);
        }
    }
    /// <summary>
    /// Same pattern as the ghost data list, saved to carGhostControlData.dat in the same folder.
    /// </summary>
    public static List<CarGhostControlData> carGhostControlDataList = new List<CarGhostControlData>();
    public static void  addCarGhostControlDataToList ( CarGhostControlData cgcd  ){
        carGhostControlDataList.Add(cgcd);
    }
    public static void  saveCarGhostControlData ( string playerName , string playerID , int carID , int carSize , int mapID  ){
        string SaveFileName = Application.streamingAssetsPath + "/" + playerName + "_" + playerID + "_" + carID + "_" + carSize + "_" + mapID+"/carGhostControlData.dat";
        print("saveCarGhostControlData " + SaveFileName);
        Directory.CreateDirectory(Path.GetDirectoryName(SaveFileName));
        FileStream fileStream = new FileStream(SaveFileName,FileMode.Create);
        BinaryFormatter binaryFormatter = new BinaryFormatter();
        binaryFormatter.Serialize(fileStream, carGhostControlDataList);
        fileStream.Close();
    }
    /// <summary>
    /// Unlike postCarGhostData, a missing file is silent: nothing is sent and nothing is logged.
    /// </summary>
    public void  postCarGhostControlData ( string playerName , string playerID , int carID , int carSize , int mapID , string url  ){
        string SaveFileName = Application.streamingAssetsPath + "/" + playerName + "_" + playerID + "_" + carID + "_" + carSize + "_" + mapID+"/carGhostControlData.dat";
        print("postCarGhostControlData " + SaveFileName);
        if (File.Exists(SaveFileName))
        {
            byte[] data = File.ReadAllBytes(SaveFileName);
            StartCoroutine(postCarGhostControlRecordEx(playerName,playerID,carID,carSize,mapID,  url, data));
            	
        }

    }
    IEnumerator  postCarGhostControlRecordEx ( string playerName , string playerID , int carID , int carSize , int mapID , string url , byte[] carGhostControlData  ){
        print("postCarGhostControlRecordEx");
        string fileName = playerName + "_" + playerID + "_" + carID + "_" + carSize + "_" + mapID+"/carGhostControlData.dat";
        WWWForm form = new WWWForm();
        // The type field tells the receiver which of the two files this is; the name and data
        // field names also differ from the ghost data upload.
        form.AddField("carGhostDataType", "carGhostControlData");
        form.AddField("carGhostControlDataName", fileName);
        form.AddBinaryData("carGhostControlData", carGhostControlData);
        WWW www = new WWW(url, form);
        yield return www;
        if (www.error != null)
        {
            print("error postCarGhostControlRecordEx is :" + www.error);
        }
        else
        {
            print("request postCarGhostControlRecordEx ok : " + www.text);
            if (www.text.Contains("error"))
            {
				
            }
        }
    }
    /// <summary>
    /// Same binder and replace-or-null rule as readCarGhostData, here for
    /// List&lt;CarGhostControlData&gt;.
    /// </summary>
    public static void  readCarGhostControlData ( string playerName , string playerID , int carID , int carSize , int mapID  ){
        string SaveFileName = Application.streamingAssetsPath + "/" + playerName + "_" + playerID + "_" + carID + "_" + carSize + "_" + mapID+"/carGhostControlData.dat";
        print("readCarGhostControlData "+ SaveFileName);
        if (File.Exists(SaveFileName))
        {
            using (FileStream fileStream = new FileStream(SaveFileName, FileMode.Open,FileAccess.Read,FileShare.Read ))
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                binaryFormatter.Binder = new GhostDataBinder();
                carGhostControlDataList = binaryFormatter.Deserialize(fileStream) as List<CarGhostControlData>;
            }
        }
    }
    /// <summary>
    /// Same download path scheme as requestCarGhostData, for the control data file.
    /// </summary>
    static IEnumerator  requestCarGhostControlData ( string playerName , string playerID , int carID , int carSize , int mapID , string url  ){
        string urlPath = url + "/CarGhostData/" + playerName + "_" + playerID + "_" + carID + "_" + carSize + "_" + mapID+"/carGhostControlData.dat";
        WWW www = new WWW(urlPath);
        yield return www;
        if (www.error != null)
        {
			
        }
        else
        {
            string filePath = Application.streamingAssetsPath + "/" + playerName + "_" + playerID + "_" + carID + "_" + carSize + "_" + mapID+"/carGhostControlData.dat";
            byte[] carGhostControlData = www.bytes;
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            File.WriteAllBytes(filePath, carGhostControlData);
        }
    }
}
