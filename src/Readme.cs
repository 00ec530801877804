using System;
using UnityEngine;

/// <summary>
/// Readme component.
/// 
/// Used for showing the included Readme.asset as an overview of the assets functionality and/or place for credits,
/// end-user support and documentation links.
/// </summary>
public class Readme : ScriptableObject
{
    // Icon to be shown at the top of the Readme window
    public Texture2D icon;

    // Title to be shown at the top of the Readme window
    public string title;
    
    // Sections:
    // - heading (optional)
    // - text
    // - linkText (optional)
    // - url (optional)
    public Section[] sections;

    // Is the welcome-screen with package version info and Getting started shown already
    public bool loadedLayout;

    /// <summary>
    /// Serializable so the inspector and the asset file keep each section's fields.
    /// </summary>
    [Serializable]
    public class Section
    {
        /// <summary>
        /// Heading, link text and url may be left empty; only text is expected in every section.
        /// </summary>
        public string heading;
        public string text;
        public string linkText;
        public string url;
    }
}
