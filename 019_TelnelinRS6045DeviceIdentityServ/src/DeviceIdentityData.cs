/*
 * Holds one device's identity data: a parameter object of type T, an online flag and five
 * descriptive text fields. The text fields start as "-" until something fills them.
 */
using System;

using Telnelin.RS6045.DeviceIdentityService;

namespace Telnelin.RS6045.DeviceIdentityServiceImpl
{
    public class DeviceIdentityData<T> : IDeviceIdentityData<T>
        where T : new()
    {
        public DeviceIdentityData()
        {
            IsOnline = false;

            // The new() constraint lets the constructor create a fresh T, so IdentParams is never
            // null right after construction.
            IdentParams = new T();

            Designation = "-";
            FunctionPackage = "-";
            Range = "-";
            FieldPairs = "-";
            InputOutputSpec = "-";
        }

        public bool IsOnline
        {
            get; set; 
        }

        public T IdentParams
        {
            get; set;
        }

        public string Designation
        {
            get; set;
        }
        public string FunctionPackage
        {
            get; set;
        }
        public string Range
        {
            get; set;
        }
        public string FieldPairs
        {
            get; set;
        }
        public string InputOutputSpec
        {
            get; set;
        }
    }
}
