/*
 * Wraps a native CUserInfo pointer and forwards the user-level, administrator and OEM-service
 * queries to Module1.
 */
namespace dtmMANAGERWrapper
{
	using System.Runtime.InteropServices;

public class CdmUserInfo
{
	private unsafe CUserInfo* m_pUserInfo;

	public unsafe CdmUserInfo(CUserInfo* pUserInfo)
	{
		this.m_pUserInfo = pUserInfo;
	}

	public unsafe string GetUserLevel()
	{
		dmLibConst.UserLevel userLevel;
		// Maps the native level to the matching dmLibConst.UserLevel and returns its name, so
		// Maintenance yields "Maintenance"; any other native value becomes Invalid rather than
		// failing.
		switch (Module1.UserInfoGetUserLevel(this.m_pUserInfo))
		{
		case UserLevel.Operator:
			userLevel = dmLibConst.UserLevel.Operator;
			break;
		case UserLevel.Maintenance:
			userLevel = dmLibConst.UserLevel.Maintenance;
			break;
		case UserLevel.Administrator:
			userLevel = dmLibConst.UserLevel.Administrator;
			break;
		default:
			userLevel = dmLibConst.UserLevel.Invalid;
			break;
		}
		return userLevel.ToString();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool IsAdministrator()
	{
		return Module1.UserInfoIsAdministrator(this.m_pUserInfo);
	}

	/// <summary>
	/// The frame's project name. The toolkit stand-in keeps none (the frame passes no project), so
	/// this is empty.
	/// </summary>
	public string GetProjectName()
	{
		return string.Empty;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool IsOEMService()
	{
		return Module1.UserInfoIsOemService(this.m_pUserInfo);
	}
}

}
