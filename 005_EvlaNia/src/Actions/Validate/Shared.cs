/*
 * Three fixed GUIDs kept as static readonly fields, built once when the class initializes, so
 * every use compares against the same values.
 */
using System;
using DevExpress.XtraEditors;
using EvlaNia.Controls;

namespace EvlaNia.Actions.Validate
{
    public class Shared
    {
        public static readonly Guid ModuleLabel = new Guid("{EC337913-452E-417D-93DA-97E9263329FB}");
        public static readonly Guid ServerUrl = new Guid("{A57572D8-5945-4FED-8FA7-F8AC721373BE}");
        public static readonly Guid DbManager = new Guid("{3AB8A6CE-0322-4A80-80B5-D3DABAAD8123}");

    }// class
}
