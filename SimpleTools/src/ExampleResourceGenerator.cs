/*
 * Writes a variable-substituted copy of each HTML or RTF resource of a blueprint into a folder
 * named from the blueprint's name and ID under the save location. GenerateExampleSet clears and
 * recreates that folder, then passes each resource to GenerateDoc. GenerateDoc reads the source
 * file relative to the base path, replaces variables through Variabliser using the blueprint's
 * variables, and writes the result with an extension looked up in the registry's MIME database.
 * Resources of any other content type produce no file.
 */
using System;
using DataApi;
using System.Windows.Forms;
using DataApi.Collections;
using SimpleTools.Validators;
using Microsoft.Win32;

namespace SimpleTools
{
	/// <summary>
	/// Documents all resources of a blueprint
	/// </summary>
	class ExampleResourceGenerator 
	{

		private string bpLocation = "";
		private string basePath = "";
		private Blueprint _blueprint=null;


		#region Constructor
		public ExampleResourceGenerator(Blueprint Blueprint, string SaveLocation, string BasePath)
		{
			//Create the save location order
			bpLocation = System.IO.Path.Combine(SaveLocation, Blueprint.Name + "_" + Blueprint.ID);

			_blueprint = Blueprint;
			basePath = BasePath;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Iterates over the files and generates new documents for each
		/// reference in the blueprint
		/// </summary>
		public void GenerateExampleSet()
		{
			//Whipe the destination folder
			if(System.IO.Directory.Exists(bpLocation))
			{
				// The recursive delete removes everything already in the folder, including files
				// that were not produced from this blueprint's resources.
				System.IO.Directory.Delete(bpLocation, true);
			}
			//Create it again
			System.IO.Directory.CreateDirectory(bpLocation);


			foreach(ResourceDef resourceDef in _blueprint.Resources)
			{
				GenerateDoc(resourceDef);
			}
		}

		/// <summary>
		/// When called directly, the destination folder must already exist, because only
		/// GenerateExampleSet creates it.
		/// </summary>
		public void GenerateDoc(ResourceDef resourceDef)
		{
			string text = "";

			// The non-short-circuit | evaluates both tests. A match on either content type,
			// compared lower-cased, selects the resource.
			if(resourceDef.ContentType.ToLower() =="text/html" 
				| resourceDef.ContentType.ToLower() == "application/rtf")
			{
				string filename = System.IO.Path.Combine(basePath, resourceDef.Content);
				System.IO.StreamReader sr = new System.IO.StreamReader(filename);
				text = sr.ReadToEnd();
				sr.Close();

				Variabliser variabliser = new Variabliser(_blueprint.Variables);
				string result = variabliser.Substitute(text);

				string docName = resourceDef.Name;
				string ext = LookUpMimeExtension(resourceDef.ContentType);

				//workaround for not found registry record on VS debugging...
				if(ext == "" & resourceDef.ContentType.ToLower() == "application/rtf")
				{
					// When the registry has no entry, RTF output still gets an extension, while
					// HTML is written with whatever the lookup returned.
					ext = ".rtf";
				}

				// An extension already present in the name is kept, so "intro.htm" is written as
				// is, while "intro" gets the looked-up extension appended.
				if(System.IO.Path.GetExtension(docName) == "")
				{
					docName = docName + ext;
				}
				
				docName = System.IO.Path.Combine(bpLocation, docName) ;
				System.IO.StreamWriter sw = new System.IO.StreamWriter(docName);
				sw.Write(result);
				sw.Close();
			}	
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Scans the subkeys of HKEY_CLASSES_ROOT\MIME\Database\Content Type and returns the
		/// Extension value of the first subkey whose name equals the MIME type exactly,
		/// case-sensitively and as passed in, not lower-cased. Returns an empty string when no
		/// subkey matches.
		/// </summary>
		private string LookUpMimeExtension(string mimetype)
		{
			RegistryKey rkey = Registry.ClassesRoot.OpenSubKey(@"MIME\Database\Content Type");
			RegistryKey rkey2;
			string retVal;
			foreach(string s in rkey.GetSubKeyNames())
			{
				if(mimetype.Equals(s))
				{
					rkey2 = rkey.OpenSubKey(s);
					retVal = rkey2.GetValue("Extension").ToString();
					rkey2.Close();
					rkey.Close();
					return retVal;
				}
			}
			rkey.Close();
			return "";
		}
	
		#endregion
	
	}
}
