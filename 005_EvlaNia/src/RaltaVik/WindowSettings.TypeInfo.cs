using System;

namespace RaltaVik
{
    public partial class WindowSettings
    {
        public Guid TypeId => new Guid("{5B0D6E37-2C8A-4F4B-9E55-0F3B2E7A6C14}");
        public string Label => "Window Settings";
        public string Category => "Settings";
    }
}
