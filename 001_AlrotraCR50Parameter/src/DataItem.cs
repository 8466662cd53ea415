/*
 * Holds one value slot: an integer id, a size, an untyped buffer object and a virtual address.
 * Each is a plain get/set property with no checks.
 */
using System;

namespace Alrotra.CR50.Parameter
{
    public class DataItem
    {
        private int valueId;
        private int valueSize;
        private Object valueBuffer;
        int virtualAddress;

        /// <summary>
        /// A new item starts with id -1 and size 1. The buffer stays null and the virtual address
        /// stays 0 until a caller sets them.
        /// </summary>
        public DataItem()
        {
            valueId = -1;
            valueSize = 1;
        }

        public int ValueId
        {
            get
            {
                return valueId;
            }
            set
            {
                valueId = value;
            }
        }

        public int ValueSize
        {
            get
            {
                return valueSize;
            }
            set
            {
                valueSize = value;
            }
        }

        public Object ValueBuffer
        {
            get
            {
                return valueBuffer;
            }
            set
            {
                valueBuffer = value;
            }
        }

        public int VirtualAddress
        {
            get
            {
                return virtualAddress;
            }
            set
            {
                virtualAddress = value;
            }
        }

    }
}
