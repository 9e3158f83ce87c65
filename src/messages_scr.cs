//Игровые сообщения - главный скрипт

//Включение - messages_scr.isShowMessages_bl

using UnityEngine;

public class messages_scr : MonoBehaviour 
{
	/// <summary>
	/// OnGUI checks this static flag every frame. While it is false, none of the message screen is
	/// drawn.
	/// </summary>
	public static bool isShowMessages_bl = false;
	
	
	//Back is Inbox
	
	private Rect backBut_rect;
	private Rect inboxBut_rect;
	private Rect inboxTxt_rect;
	
	//Messages-one
	
	private Rect messConv_rect;
	private Rect messConvRead_rect;
	private Rect messTrash_rect;
	private Rect messFromTxt_rect;
	private Rect messThemeTxt_rect;
	private Rect messFrom_rect;
	private Rect messTheme_rect;
	
	//Many messages
	
	private Rect[] messagesBG_rect;
	
	//Back is Inbox
	
	private Texture2D backBut_t2d;
	private Texture2D inboxBut_t2d;
	
	//Messages - one
	
	private Texture2D messagesBack_t2d;
	private Texture2D messConv_t2d;
	private Texture2D messConvRead_t2d;
	private Texture2D messTrash_t2d;
	
	
	
	// Use this for initialization
	void Start () 
	{
		init_func ();
	}
	
	
	void OnGUI ()
	{
		if (isShowMessages_bl)
		{
			drawAllMessages_func ();
		}
	}
	
	
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	
	void init_func ()
	{
		//Many messages
		messagesBG_rect = new Rect[3];
		// Three message slots are stacked down the screen. Each slot starts 0.160 below the one
		// before and is 0.117 tall. Slot 1 starts at 0.363 + 0.160 = 0.523, so a 0.043 gap
		// separates the slots.
		for (int i = 0; i < 3; i ++)
		{
			messagesBG_rect[i] = global.createRect_func (-0.266f, 0.363f+ i*0.160f, 0.531f, 0.117f);
		}
		
		//Back is Inbox
		
		backBut_rect = global.createRect_func (-0.258f, 0.248f, 0.093f, 0.083f);
		inboxBut_rect = global.createRect_func (-0.110f, 0.266f, 0.222f, 0.052f);
		
		//One Message
		
		messConv_rect = global.createRectLeft_func (0.014f, 0.026f, 0.084f, 0.063f);
		
		messFromTxt_rect = global.createRectLeft_func (0.130f, 0.026f, 0.087f, 0.028f);
		messThemeTxt_rect = global.createRectLeft_func (0.130f, 0.058f, 0.087f, 0.028f);
		
		messFrom_rect = global.createRectLeft_func (0.223f, 0.026f, 0.255f, 0.028f);
		messTheme_rect = global.createRectLeft_func (0.223f, 0.058f, 0.255f, 0.028f);
		
		
		messTrash_rect = global.createRectLeft_func (0.489f, 0.013f, 0.029f, 0.035f);
		
		
		//******************************************************************************
		//Back is Inbox
		
		backBut_t2d = (Texture2D) Resources.Load ("pictures/menues/messages/back");
		inboxBut_t2d = (Texture2D) Resources.Load ("pictures/menues/messages/butx");
		
		//Message - one
		messagesBack_t2d = (Texture2D) Resources.Load ("pictures/menues/messages/mess");
		
		messConv_t2d = (Texture2D) Resources.Load ("pictures/menues/messages/unrmess");
		messConvRead_t2d = (Texture2D) Resources.Load ("pictures/menues/messages/readmes");
		
		messTrash_t2d = (Texture2D) Resources.Load ("pictures/menues/messages/trash");
	}
	
	
	void drawAllMessages_func ()
	{
		//Back + Inbox
		drawMessHat_func ();
		
		for (int i = 0; i < 3; i ++)
		{
			GUI.DrawTexture (messagesBG_rect[i], messagesBack_t2d);
			// BeginGroup moves the GUI origin to this slot, so the same per-message rectangles can
			// serve all three slots. It must be paired with the EndGroup at the end of the loop
			// body.
			GUI.BeginGroup (messagesBG_rect[i]);
			
			GUI.DrawTexture (messConv_rect, messConv_t2d);
			
			GUI.DrawTexture (messTrash_rect, messTrash_t2d);
			
			//From
			GUI.skin = global.nadp3_skin;
		
			GUI.contentColor = Color.black;
			GUI.skin.label.fontSize = global.textSize20_int;
			GUI.skin.label.alignment = TextAnchor.MiddleRight;
			GUI.Label (messFromTxt_rect, "От:");
			
			GUI.skin.label.alignment = TextAnchor.MiddleLeft;
			// The sender and subject are fixed strings, so every slot shows the same message text.
			GUI.Label (messFrom_rect, "MindGuardians");
			
			
			//Theme
			GUI.skin = global.nadp1_skin;
			
			GUI.skin.label.alignment = TextAnchor.MiddleRight;
			GUI.Label (messThemeTxt_rect, "Тема:");
			
			GUI.skin.label.alignment = TextAnchor.MiddleLeft;
			GUI.Label (messTheme_rect, "Вознограждение");

			GUI.EndGroup ();
		}
	}
	
	/// <summary>
	/// Draws the header row above the slots, the back button and the inbox tab, as plain textures.
	/// </summary>
	void drawMessHat_func ()
	{
		//Back + Inbox
		GUI.DrawTexture (backBut_rect, backBut_t2d);
		GUI.DrawTexture (inboxBut_rect, inboxBut_t2d);
	}
	
	
}
