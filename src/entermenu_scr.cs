/*
 * Draws the sign-in screen each GUI frame from a few string fields and one mode flag. In sign-in
 * mode it reads the name's row from users_table and compares the stored hash with the SHA-256 of
 * the typed password. In register mode it validates the inputs in a fixed order, checks that the
 * name is free, and then inserts the row. Start fills the language tables before OnGUI runs,
 * because every caption and message is read from language_scr arrays. Results reach the user only
 * through message_str.
 */
using UnityEngine;
using System;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// Sign-in screen: loads the text tables for the system language, signs a user in (then the main
/// menu loads) or registers a new users_table row.
/// </summary>
public class entermenu_scr : MonoBehaviour {
	public static AdService admob = new AdService();

	private bool isRegister_bl; // register view instead of sign in
	private string login_str = "";
	private string email_str = "";
	private string password_str = "";
	private string password2_str = "";
	/// <summary>
	/// Drawn above the fields. It is cleared on every mode switch and set by each failed or
	/// finished attempt.
	/// </summary>
	private string message_str = "";

	private Rect logo_rect;
	private Rect message_rect;
	/// <summary>
	/// Four rows 0.1 apart, at 0.24, 0.34, 0.44 and 0.54. Sign-in uses rows 0 and 1, and register
	/// uses all four.
	/// </summary>
	private Rect[] field_rect = new Rect[4];
	private Rect leftBut_rect;
	private Rect rightBut_rect;

	private Texture2D logo_t2d;
	private Texture2D butPict_t2d;

	// Use this for initialization
	void Start () {
		// Any language other than Russian falls back to English, and the choice also sets a
		// two-letter code in global.language_str.
		if (Application.systemLanguage == SystemLanguage.Russian) {
			new language_scr().MyLanguage_func("rus");
			global.language_str = "ru";
		} else {
			new language_scr().MyLanguage_func("eng");
			global.language_str = "en";
		}

		logo_rect = global.createRect_func(-0.126f, 0.05f, 0.252f, 0.088f);
		message_rect = global.createRect_func(-0.4f, 0.16f, 0.8f, 0.06f);
		for (int i = 0; i < field_rect.Length; i++) {
			field_rect[i] = global.createRect_func(-0.25f, 0.24f + i * 0.1f, 0.5f, 0.07f);
		}
		leftBut_rect = global.createRect_func(-0.25f, 0.68f, 0.24f, 0.08f);
		rightBut_rect = global.createRect_func(0.01f, 0.68f, 0.24f, 0.08f);

		logo_t2d = Resources.Load<Texture2D>("pictures/logo/mtjllogo");
		butPict_t2d = (Texture2D)Resources.Load("pictures/menues/finscreen/butpict");
	}

	void OnGUI () {
		GUI.DrawTexture(logo_rect, logo_t2d);

		GUI.skin = global.nadp1_skin;
		GUI.contentColor = Color.white;
		GUI.skin.label.fontSize = global.textSize19_int;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.Label(message_rect, message_str);

		// The login field stays in row 0 in both modes, so its text survives a mode switch. The
		// password moves from row 1 to row 2 when registering.
		login_str = field_func(field_rect[0], login_str, language_scr.gametext_str[0], false);
		if (isRegister_bl) {
			email_str = field_func(field_rect[1], email_str, language_scr.gametext_str[6], false);
			password_str = field_func(field_rect[2], password_str, language_scr.gametext_str[1], true);
			password2_str = field_func(field_rect[3], password2_str, language_scr.gametext_str[1], true);
		} else {
			password_str = field_func(field_rect[1], password_str, language_scr.gametext_str[1], true);
		}

		// The button pictures are drawn before the buttons, so the buttons sit on top of them.
		GUI.DrawTexture(leftBut_rect, butPict_t2d);
		GUI.DrawTexture(rightBut_rect, butPict_t2d);
		GUI.skin = global.ordbut_skin;
		GUI.skin.button.fontSize = global.textSize19_int;
		// In register mode the left button submits and the right one returns to sign-in. In
		// sign-in mode the left button signs in and the right one opens register. Text 4 labels
		// both the register submit and the switch to register.
		if (isRegister_bl) {
			if (GUI.Button(leftBut_rect, language_scr.gametext_str[4])) {
				register_func();
			}
			if (GUI.Button(rightBut_rect, language_scr.gametext_str[7])) {
				isRegister_bl = false;
				message_str = "";
			}
		} else {
			if (GUI.Button(leftBut_rect, language_scr.gametext_str[3])) {
				signIn_func();
			}
			if (GUI.Button(rightBut_rect, language_scr.gametext_str[4])) {
				isRegister_bl = true;
				message_str = "";
			}
		}
	}

	// a text or password field; its caption stays in it while it is empty
	private string field_func (Rect position_rect, string text_str, string caption_str, bool isPassword_bl) {
		if (isPassword_bl) {
			// Password input is capped at 20 characters and text at 40. GUI returns the edited
			// string each frame, so the caller must store the result back.
			text_str = GUI.PasswordField(position_rect, text_str, '*', 20);
		} else {
			text_str = GUI.TextField(position_rect, text_str, 40);
		}
		if (text_str == string.Empty) {
			GUI.Label(position_rect, caption_str);
		}
		return text_str;
	}

	private void signIn_func () {
		// An empty name or password stops here, before any connection is opened.
		if (login_str == string.Empty || password_str == string.Empty) {
			message_str = language_scr.logErrors_str[0];
			return;
		}
		SqlConnection conn = new SqlConnection(global.usersDBconn_str);
		SqlCommand comm = new SqlCommand("SELECT name, password FROM users_table WHERE name = @name", conn);
		comm.Parameters.AddWithValue("@name", login_str);
		try {
			conn.Open();
			SqlDataReader reader = comm.ExecuteReader();
			// Only the first matching row is read. A missing name (Read returns false) and a wrong
			// hash take the same branch.
			if (reader.Read() && reader["password"].ToString() == hash_func(password_str)) {
				global.usernameGlobal_str = reader["name"].ToString();
				// The name stored for the session comes from the database row, not from the typed
				// text.
				Application.LoadLevel("MainMenu_sc");
			} else {
				message_str = language_scr.logErrors_str[7]; // unknown name or wrong password
				password_str = "";
			}
			reader.Close();
		}
		catch {
			message_str = language_scr.logErrors_str[6];
		}
		finally {
			conn.Close();
		}
	}

	private void register_func () {
		// Checks run in this order and stop at the first failure. For example, 'abc' with
		// mismatched passwords reports the mismatch, not the short name.
		if (login_str == string.Empty || email_str == string.Empty || password_str == string.Empty || password2_str == string.Empty) {
			message_str = language_scr.logErrors_str[0];
		} else if (password_str != password2_str) {
			message_str = language_scr.logErrors_str[1];
		} else if (login_str.Length < 5) {
			message_str = language_scr.logErrors_str[2];
		} else if (!Regex.IsMatch(login_str, "^[a-zA-Z0-9_-]+$")) {
			message_str = language_scr.logErrors_str[3];
		} else if (!Regex.IsMatch(email_str, @"^[^@\s]+@[^@\s]+\.[^@\s]+$")) {
			message_str = language_scr.logErrors_str[4];
		} else if (!Regex.IsMatch(password_str, "^[a-zA-Z0-9_-]+$")) {
			message_str = language_scr.logErrors_str[12];
		} else {
			addUser_func();
		}
	}

	private void addUser_func () {
		SqlConnection conn = new SqlConnection(global.usersDBconn_str);
		// The count query and the insert share one connection, and the insert runs only when the
		// count is 0.
		SqlCommand comm = new SqlCommand("SELECT COUNT(*) FROM users_table WHERE name = @name", conn);
		comm.Parameters.AddWithValue("@name", login_str);
		SqlCommand ins = new SqlCommand("INSERT INTO users_table (name, password, email) VALUES (@name, @password, @email)", conn);
		ins.Parameters.AddWithValue("@name", login_str);
		ins.Parameters.AddWithValue("@password", hash_func(password_str));
		ins.Parameters.AddWithValue("@email", email_str);
		try {
			conn.Open();
			// On SQL Server, COUNT(*) returns int, so ExecuteScalar gives a boxed Int32 and the
			// cast holds.
			if ((int)comm.ExecuteScalar() > 0) {
				message_str = language_scr.logErrors_str[5];
			} else {
				ins.ExecuteNonQuery();
				message_str = language_scr.logErrors_str[8];
				// After a successful insert the form returns to sign-in with the name kept and
				// both passwords cleared.
				password_str = "";
				password2_str = "";
				isRegister_bl = false;
			}
		}
		catch {
			message_str = language_scr.logErrors_str[6];
		}
		finally {
			conn.Close();
		}
	}

	// the password is kept as its SHA-256 in hex
	private static string hash_func (string text_str) {
		// The UTF-8 bytes give 32 hash bytes. BitConverter writes them as 'AB-CD-…', and removing
		// the dashes and lowercasing leaves 64 hex characters.
		byte[] hash_bt = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(text_str));
		return BitConverter.ToString(hash_bt).Replace("-", "").ToLower();
	}
}
