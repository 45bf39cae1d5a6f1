/*
 * Asset type holding an icon, a title, a layout flag and an array of sections.
 */
using UnityEngine;

public class Readme : ScriptableObject {
	public Texture2D icon;
	public string title;
	public Section[] sections;
	public bool loadedLayout;

	/// <summary>
	/// Serializable so Unity stores each Section inside the asset; TextArea gives the body text a 3
	/// to 10 line box.
	/// </summary>
	[System.Serializable]
	public class Section {
		public string heading;
		[TextArea(3,10)]
		public string text;
		public string linkText;
		public string url;
	}
}
