/*
 * Holds a category's name, its catalog image and two lists of source names, one for PoE sources
 * and one for non-PoE sources, all exposed as plain get/set properties.
 */
using System.Collections.Generic;
using System.Drawing;
using Rensatix.Interfaces;
using System.Windows.Forms;

namespace Rensatix.Details
{
  public class CategoryModification
  {
    #region private
    private string name;
    private Image catalogImage;

    /// <summary>
    /// Both lists stay null until they are assigned through poeSources or nonPoeSources; nothing
    /// here creates them.
    /// </summary>
    private List<string> poeSourceList;
    private List<string> nonPoeSourceList;
    #endregion

    #region public
    public string Name
    {
      get { return name; }
      set { name = value; }
    }

    public System.Drawing.Image CatalogImage
    {
      get { return catalogImage; }
      set { catalogImage = value; }
    }

    public List<string> poeSources
    {
      get { return poeSourceList; }
      set { poeSourceList = value; }
    }

    public List<string> nonPoeSources
    {
      get { return nonPoeSourceList; }
      set { nonPoeSourceList = value; }
    }
    #endregion
  }
}
