/*
 * Declares the add-in's module class, which adds no members of its own.
 */
using ArcGIS.Desktop.Framework.Contracts;

namespace ArcsForGISESRIPro25
{
    class Module1 : Module
    {
    }
}
