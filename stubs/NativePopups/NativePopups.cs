// Stand-in for the native popup plugin (MNPopup, MNRateUsPopup, MNP): not the plugin. Show prints
// the dialog that a player would see to standard output; no button is ever pressed here.
using System;
using System.Collections.Generic;

public class MNPopup {
	protected string title;
	protected string message;
	protected List<string> buttons = new List<string>();

	public MNPopup(string title, string message) {
		this.title = title;
		this.message = message;
	}

	public void AddAction(string title, Action callback) {
		buttons.Add(title);
	}

	public void AddDismissListener(Action callback) {
	}

	public virtual void Show() {
		Console.WriteLine("Popup: " + title + " | " + message + " | [" + string.Join("] [", buttons) + "]");
	}
}

public class MNRateUsPopup : MNPopup {
	string appleId;
	string androidAppUrl;

	public MNRateUsPopup(string title, string message, string rate, string decline, string remind) : base(title, message) {
		buttons.AddRange(new string[] { rate, decline, remind });
	}

	public void SetAppleId(string id) {
		appleId = id;
	}

	public void SetAndroidAppUrl(string url) {
		androidAppUrl = url;
	}

	public void AddDeclineListener(Action callback) {
	}

	public void AddRemindListener(Action callback) {
	}

	public void AddRateUsListener(Action callback) {
	}

	public override void Show() {
		base.Show();
		Console.WriteLine("Rate: Apple id " + appleId + " | store URL " + androidAppUrl);
	}
}

public static class MNP {
	public static void HidePreloader() {
		Console.WriteLine("Preloader hidden");
	}
}
