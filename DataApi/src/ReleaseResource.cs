/*
 * Pairs a resource ID with the ID of the sending role. Only the resource's ID string is copied in,
 * and both IDs default to empty strings.
 */
namespace DataApi
{
	/// <summary>
	/// Info to be sent in a folder
	/// </summary>
	public class ReleaseResource 
	{
		private string _SenderRoleId = "";
		private string _ResourceId = "";

		

		public ReleaseResource(){}
		
		public ReleaseResource(ResourceDef r)
		{
			_ResourceId = r.ID;
		}

		public ReleaseResource(ResourceDef r, string SenderRoleId):this(r)
		{
			_SenderRoleId = SenderRoleId;
		}
		
		public string SenderRoleId
		{
			get { return _SenderRoleId; }
			set { _SenderRoleId = value;}
		}

		public string ResourceId
		{
			get { return _ResourceId;}
			set { _ResourceId = value;}
		}
	}
}
