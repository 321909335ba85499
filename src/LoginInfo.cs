/*
 * Holds account login fields as plain public members, with no methods.
 */
using UnityEngine;

public class LoginInfo
{
	public string		message;

	public int			timestamp;
	public int			acc_no;
	public string		acc_id;
	public string		acc_pw;

	public int			samePwChk;
};
