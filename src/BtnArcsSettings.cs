/*
 * Opens the ArcsSettings window modally on each click, blocking until the user closes it.
 */
using ArcGIS.Desktop.Framework.Contracts;

namespace ArcsForGISESRIPro25
{
    class BtnArcsSettings : Button
    {
        protected override void OnClick()
        {
            ArcsSettings a = new ArcsSettings();
            a.ShowDialog();
        }
    }
}
