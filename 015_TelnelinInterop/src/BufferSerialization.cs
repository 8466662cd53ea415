/*
 * Converts objects to and from flat byte buffers by reflection. A type takes part only when it
 * carries StructAttribute. Its public instance properties and fields marked with
 * StructFieldAttribute are sorted by Order and processed one after another. Scalars use
 * BitConverter in machine byte order, char members follow their CharMapping, arrays follow
 * StructArrayAttribute, and any other member type is handled as a nested record through the same
 * entry points. After each non-ignored field, zero bytes are written or skipped so the next field
 * starts on a multiple of the type's Pack, counted from the start of the record being processed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Telnelin.Interop
{
    [Obsolete("Use Telnelin.Interop.StructHelper in future implementations!")]
    public static class BufferSerialization
    {
        private class OrderedFieldInfoComparer : IComparer<OrderedFieldInfo>
        {
            #region IComparer<OrderedFieldInfo> Members

            /// <summary>
            /// Orders members by ascending StructFieldAttribute.Order. Array.Sort is unstable, so
            /// members with equal Order values have no fixed relative order.
            /// </summary>
            public int Compare(OrderedFieldInfo x, OrderedFieldInfo y)
            {
                return x.StructFieldAttribute.Order - y.StructFieldAttribute.Order;
            }

            #endregion
        }

        /// <summary>
        /// Pairs a reflected member, held through MemberWrapper, with the StructFieldAttribute read
        /// from it, so sorting and per-field handling need only one object.
        /// </summary>
        private class OrderedFieldInfo
        {
            public readonly StructFieldAttribute StructFieldAttribute;
            public readonly MemberWrapper MemberInfo;

            public OrderedFieldInfo(MemberInfo memberInfo, StructFieldAttribute structFieldAttribute)
            {
                MemberInfo = new MemberWrapper(memberInfo);
                StructFieldAttribute = structFieldAttribute;
            }
        }


        /// <summary>
        /// Collects the layout members of a type: public instance properties first, then public
        /// instance fields, keeping only those for which StructFieldAttribute.Get finds exactly one
        /// attribute. Members without it never appear, even when marked StructIgnore. The result is
        /// sorted by Order, so the byte layout follows Order rather than declaration order.
        /// </summary>
        private static OrderedFieldInfo[] GetDeclaredMembers(Type type)
        {
            var declaredFields = new List<OrderedFieldInfo>();

            foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var structFieldAttribute = StructFieldAttribute.Get(property);
                if (structFieldAttribute != null)
                {
                    declaredFields.Add(new OrderedFieldInfo(property, structFieldAttribute));
                }
            }
            
            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                var structFieldAttribute = StructFieldAttribute.Get(field);
                if (structFieldAttribute != null)
                {
                    declaredFields.Add(new OrderedFieldInfo(field, structFieldAttribute));
                }
            }

            
            var orderedFieldInfoList = declaredFields.ToArray();
            Array.Sort(orderedFieldInfoList, new OrderedFieldInfoComparer());
            return orderedFieldInfoList;
        }


        /// <summary>
        /// Copies the requested slice into a fresh stream so reading and padding start at offset
        /// zero of the slice rather than of the whole array. Returns null when the type has no
        /// StructAttribute.
        /// </summary>
        public static object Deserialize(byte[] data, int offset, int length, Type type)
        {
            object outData = null;

            using (var stream = new MemoryStream())
            {
                stream.Write(data, offset, length);
                stream.Seek(0, SeekOrigin.Begin);

                outData = Deserialize(stream, type);
            }

            return outData;
        }

        /// <summary>
        /// Reads one record from the stream's current position. The type must have StructAttribute,
        /// otherwise null comes back and nothing is read. It must also be creatable by
        /// Activator.CreateInstance without arguments. Padding is computed from this stream's
        /// absolute Position, so offsets count from position zero of the stream; DeserializeNested
        /// relies on that by giving nested records a stream of their own.
        /// </summary>
        public static object Deserialize(MemoryStream stream, Type type)
        {
            object outData = null;

            var structAttribute = StructAttribute.Get(type);
            if (structAttribute != null)
            {
                outData = Activator.CreateInstance(type);

                foreach (var fieldInfo in GetDeclaredMembers(type))
                {
                    DeserializeField(stream, structAttribute.Pack, fieldInfo, outData);
                }
            }

            return outData;
        }


        private static object DeserializeNested(MemoryStream stream, Type type)
        {
            // Nested records are padded relative to their own start, as Serialize writes them.
            using (var nestedStream = new MemoryStream())
            {
                // Only the unread tail is copied. The nested read may consume less than all of it,
                // and the outer stream is then advanced by exactly what was consumed.
                long remaining = stream.Length - stream.Position;
                if (remaining > 0)
                {
                    nestedStream.Write(stream.GetBuffer(), (int) stream.Position, (int) remaining);
                }
                nestedStream.Seek(0, SeekOrigin.Begin);

                var value = Deserialize(nestedStream, type);
                // nestedStream.Position equals the bytes the nested record used, including its own
                // trailing padding, so the outer stream resumes right after it.
                stream.Seek(nestedStream.Position, SeekOrigin.Current);
                return value;
            }
        }

        private static void DeserializeField(MemoryStream stream, int pack, OrderedFieldInfo fieldInfo, object instance)
        {
            // Ignored members consume no bytes and also skip the padding step at the end, so they
            // leave no trace in the layout.
            if (StructIgnore.Get(fieldInfo.MemberInfo.MemberInfo) != null)
            {
                return;
            }

            // Exact scalar and primitive-array types are tested before the general IsArray branch
            // and the nested-record fallback, so primitive arrays never reach the
            // element-by-element path. Each primitive array branch passes its element width in
            // bytes.
            if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (sbyte)))
            {
                // ReadByte returns -1 at the end of the stream, and the cast then yields -1.
                fieldInfo.MemberInfo.SetValue(instance, (sbyte) stream.ReadByte());
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (sbyte[])))
            {
                var structArrayAttribute = StructArrayAttribute.Get(fieldInfo.MemberInfo.MemberInfo);

                DeserializeArrayField<sbyte>(stream, fieldInfo.MemberInfo, structArrayAttribute, instance, 1);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (byte)))
            {
                // Unlike the sbyte branch, Convert.ToByte throws OverflowException when ReadByte
                // returns -1 at the end of the stream.
                fieldInfo.MemberInfo.SetValue(instance, Convert.ToByte(stream.ReadByte()));
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (char)))
            {
                if (fieldInfo.StructFieldAttribute.CharMapping == CharMapping.Ascii)
                {
                    // Ascii stores one byte per char, and the byte value becomes the char code
                    // directly; for example 0x41 gives 'A'.
                    fieldInfo.MemberInfo.SetValue(instance, (char) stream.ReadByte());
                }
                else if (fieldInfo.StructFieldAttribute.CharMapping == CharMapping.Unicode)
                {
                    // BitConverter reads from the underlying buffer at Position without moving the
                    // stream, hence the explicit two-byte Seek after it.
                    fieldInfo.MemberInfo.SetValue(instance, BitConverter.ToChar(stream.GetBuffer(), (int) stream.Position));
                    stream.Seek(2, SeekOrigin.Current);
                }
                else
                {
                    throw new NotSupportedException(string.Format("Charmapping: '{0}' is unsupported.", fieldInfo.StructFieldAttribute.CharMapping));
                }
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (char[])))
            {
                var structArrayAttribute = StructArrayAttribute.Get(fieldInfo.MemberInfo.MemberInfo);

                DeserializeCharArrayField(stream, fieldInfo, structArrayAttribute, instance);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (byte[])))
            {
                var structArrayAttribute = StructArrayAttribute.Get(fieldInfo.MemberInfo.MemberInfo);

                DeserializeByteArrayField(stream, fieldInfo.MemberInfo, structArrayAttribute, instance);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (short)))
            {
                // Same pattern as the Unicode char: read the bytes at Position in machine byte
                // order, then Seek past them. The int and long branches below advance 4 and 8
                // bytes.
                fieldInfo.MemberInfo.SetValue(instance, BitConverter.ToInt16(stream.GetBuffer(), (int) stream.Position));
                stream.Seek(2, SeekOrigin.Current);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (short[])))
            {
                var structArrayAttribute = StructArrayAttribute.Get(fieldInfo.MemberInfo.MemberInfo);
                DeserializeArrayField<short>(stream, fieldInfo.MemberInfo, structArrayAttribute, instance, 2);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (ushort)))
            {
                fieldInfo.MemberInfo.SetValue(instance, BitConverter.ToUInt16(stream.GetBuffer(), (int) stream.Position));
                stream.Seek(2, SeekOrigin.Current);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (ushort[])))
            {
                var structArrayAttribute = StructArrayAttribute.Get(fieldInfo.MemberInfo.MemberInfo);
                DeserializeArrayField<ushort>(stream, fieldInfo.MemberInfo, structArrayAttribute, instance, 2);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (int)))
            {
                fieldInfo.MemberInfo.SetValue(instance, BitConverter.ToInt32(stream.GetBuffer(), (int) stream.Position));
                stream.Seek(4, SeekOrigin.Current);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (int[])))
            {
                var structArrayAttribute = StructArrayAttribute.Get(fieldInfo.MemberInfo.MemberInfo);
                DeserializeArrayField<int>(stream, fieldInfo.MemberInfo, structArrayAttribute, instance, 4);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (uint)))
            {
                fieldInfo.MemberInfo.SetValue(instance, BitConverter.ToUInt32(stream.GetBuffer(), (int) stream.Position));
                stream.Seek(4, SeekOrigin.Current);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (uint[])))
            {
                var structArrayAttribute = StructArrayAttribute.Get(fieldInfo.MemberInfo.MemberInfo);
                DeserializeArrayField<uint>(stream, fieldInfo.MemberInfo, structArrayAttribute, instance, 4);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (long)))
            {
                fieldInfo.MemberInfo.SetValue(instance, BitConverter.ToInt64(stream.GetBuffer(), (int) stream.Position));
                stream.Seek(8, SeekOrigin.Current);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (long[])))
            {
                var structArrayAttribute = StructArrayAttribute.Get(fieldInfo.MemberInfo.MemberInfo);

                DeserializeArrayField<long>(stream, fieldInfo.MemberInfo, structArrayAttribute, instance, 8);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (ulong)))
            {
                fieldInfo.MemberInfo.SetValue(instance, BitConverter.ToUInt64(stream.GetBuffer(), (int) stream.Position));
                stream.Seek(8, SeekOrigin.Current);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (ulong[])))
            {
                var structArrayAttribute = StructArrayAttribute.Get(fieldInfo.MemberInfo.MemberInfo);

                DeserializeArrayField<ulong>(stream, fieldInfo.MemberInfo, structArrayAttribute, instance, 8);
            }
            else if (fieldInfo.MemberInfo.WrappedType.IsArray)
            {
                var structArrayAttribute = StructArrayAttribute.Get(fieldInfo.MemberInfo.MemberInfo);

                // Element-by-element path for arrays of nested records. FixedSize reads exactly
                // Size elements, each through DeserializeNested so every element's padding is
                // relative to its own start.
                if (structArrayAttribute.ArrayType == ArrayType.FixedSize)
                {
                    Array arrayData = Array.CreateInstance(fieldInfo.MemberInfo.WrappedType.GetElementType(), new[] {structArrayAttribute.Size});
                    for (int i = 0; i < structArrayAttribute.Size; ++i)
                    {
                        arrayData.SetValue(DeserializeNested(stream, fieldInfo.MemberInfo.WrappedType.GetElementType()), i);
                    }
                    fieldInfo.MemberInfo.SetValue(instance, arrayData);
                }
                else if (structArrayAttribute.ArrayType == ArrayType.DynamicSize)
                {
                    var arrayObjects = new ArrayList();
                    // DynamicSize reads elements until the stream is exhausted, so such an array
                    // consumes everything after it in the record. More than Size elements is an
                    // error.
                    while (stream.Position < stream.Length)
                    {
                        arrayObjects.Add(DeserializeNested(stream, fieldInfo.MemberInfo.WrappedType.GetElementType()));
                    }

                    if (arrayObjects.Count > structArrayAttribute.Size)
                    {
                        throw new Exception(string.Format("Cannot deserialize array data (count: {0}) to field '{1}' (count: {2}): Field buffer too small.", arrayObjects.Count, fieldInfo.MemberInfo.MemberInfo.Name, structArrayAttribute.Size));
                    }

                    Array arrayData = Array.CreateInstance(fieldInfo.MemberInfo.WrappedType.GetElementType(), arrayObjects.Count);
                    arrayObjects.CopyTo(arrayData);
                    fieldInfo.MemberInfo.SetValue(instance, arrayData);
                }
                else
                {
                    throw new NotSupportedException();
                }
            }
            else
            {
                // Fallback for any other type: it is read as a nested record, which yields null
                // when the type lacks StructAttribute.
                var value = DeserializeNested(stream, fieldInfo.MemberInfo.WrappedType);
                if (value == null)
                {
                    throw new Exception(string.Format("Cannot deserialize type: '{0}'.", fieldInfo.MemberInfo.WrappedType.Name));
                }

                fieldInfo.MemberInfo.SetValue(instance, value);
            }

            // finally skip padding
            SkipBytes(stream, GetPaddingSize((int) stream.Position, pack));
        }

        /// <summary>
        /// Reads a byte[] member. FixedSize needs at least Size bytes left and takes exactly Size.
        /// DynamicSize takes every remaining byte, capped by Size only when Size is positive, so
        /// Size 0 means unbounded.
        /// </summary>
        private static void DeserializeByteArrayField(MemoryStream stream, MemberWrapper fieldInfo, StructArrayAttribute structArrayAttribute, object instance)
        {
            long remainingLength = (stream.Length - stream.Position);

            byte[] dataArray;

            if (structArrayAttribute.ArrayType == ArrayType.FixedSize)
            {
                if (remainingLength < structArrayAttribute.Size)
                {
                    throw new Exception(string.Format("Cannot deserialize data (length: {0}) to field '{1}' (length: {2}): Size doesn't match.", remainingLength, fieldInfo.MemberInfo.Name, structArrayAttribute.Size));
                }

                dataArray = new byte[structArrayAttribute.Size];
            }
            else if (structArrayAttribute.ArrayType == ArrayType.DynamicSize)
            {
                if (structArrayAttribute.Size > 0 && remainingLength > structArrayAttribute.Size)
                {
                    throw new Exception(string.Format("Cannot deserialize data (length: {0}) to field '{1}' (length: {2}): Field buffer too small.", remainingLength, fieldInfo.MemberInfo.Name, structArrayAttribute.Size));
                }

                dataArray = new byte[remainingLength];
            }
            else
            {
                throw new NotSupportedException();
            }

            // With zero bytes to read, the member is left untouched and keeps whatever value the
            // created instance already had, rather than receiving an empty array.
            if (dataArray.Length == 0)
            {
                return;
            }

            // stream.Read advances Position by the bytes copied, so no Seek follows here.
            stream.Read(dataArray, 0, dataArray.Length);
            fieldInfo.SetValue(instance, dataArray);
        }

        /// <summary>
        /// Reads a char[] member using the member's CharMapping. Ascii takes one byte per
        /// character. Unicode budgets two bytes per character and decodes them as UTF-8, the same
        /// encoding SerializeArray writes.
        /// </summary>
        private static void DeserializeCharArrayField(MemoryStream stream, OrderedFieldInfo fieldInfo, StructArrayAttribute structArrayAttribute, object instance)
        {
            long remainingLength = (stream.Length - stream.Position);

            bool isUnicode;
            if (fieldInfo.StructFieldAttribute.CharMapping == CharMapping.Ascii)
            {
                isUnicode = false;
            }
            else if (fieldInfo.StructFieldAttribute.CharMapping == CharMapping.Unicode)
            {
                isUnicode = true;
            }
            else
            {
                throw new NotSupportedException(string.Format("Charmapping: '{0}' is unsupported.", fieldInfo.StructFieldAttribute.CharMapping));
            }

            int charSize = (isUnicode ? 2 : 1);
            // A dynamic array's remainder must be a whole number of characters.
            if (structArrayAttribute.ArrayType == ArrayType.DynamicSize && remainingLength % charSize != 0)
            {
                throw new Exception(string.Format("Buffer size: '{0}' is not an multiple of '{1}'", remainingLength, charSize));
            }

            // Byte budget of the field. For example, Size 4 gives 8 bytes with Unicode and 4 bytes
            // with Ascii.
            long requiredLength = (structArrayAttribute.Size * charSize);

            char[] dataArray;
            if (structArrayAttribute.ArrayType == ArrayType.FixedSize)
            {
                if (remainingLength < requiredLength)
                {
                    throw new Exception(string.Format("Cannot deserialize data (length: {0}) to '{1}' field '{2}' (length: {3}): Size doesn't match.", remainingLength, structArrayAttribute.ArrayType, fieldInfo.MemberInfo.MemberInfo.Name, requiredLength));
                }

                dataArray = new char[structArrayAttribute.Size];

                // start fill-up data
                char[] tempArray = (isUnicode
                    ? Encoding.UTF8.GetChars(stream.GetBuffer(), (int) stream.Position, (int) requiredLength)
                    : Encoding.ASCII.GetChars(stream.GetBuffer(), (int) stream.Position, (int) requiredLength));

                // Zero fill bytes inside the budget decode to '\0' characters. The stream advances
                // by the whole budget regardless of the decoded length.
                stream.Seek(requiredLength, SeekOrigin.Current);
                // Copies at most Size decoded characters.
                Array.Copy(tempArray, dataArray, Math.Min(tempArray.Length, dataArray.Length));
            }
            else if (structArrayAttribute.ArrayType == ArrayType.DynamicSize)
            {
                // DynamicSize decodes every remaining byte, and these must fit the budget; with
                // Size 0 any remaining data is rejected.
                if (remainingLength > requiredLength)
                {
                    throw new Exception(string.Format("Cannot deserialize data (length: {0}) to '{1}' field '{2}' (length: {3}): Buffer too small.", remainingLength, structArrayAttribute.ArrayType, fieldInfo.MemberInfo.MemberInfo.Name, requiredLength));
                }

                // start fill-up data
                char[] tempArray = (isUnicode
                    ? Encoding.UTF8.GetChars(stream.GetBuffer(), (int) stream.Position, (int) remainingLength)
                    : Encoding.ASCII.GetChars(stream.GetBuffer(), (int) stream.Position, (int) remainingLength));

                stream.Seek(remainingLength, SeekOrigin.Current);
                // The dynamic result's length is the decoded character count, not Size.
                dataArray = tempArray;
            }
            else
            {
                throw new NotSupportedException();
            }

            fieldInfo.MemberInfo.SetValue(instance, dataArray);
        }

        /// <summary>
        /// Reads arrays of primitive numeric types by raw byte copy with Buffer.BlockCopy, which
        /// keeps machine byte order. sizeOfArrayItem is the element width passed by the caller and
        /// must match T.
        /// </summary>
        private static void DeserializeArrayField<T>(MemoryStream stream, MemberWrapper memberInfo, StructArrayAttribute structArrayAttribute, object instance, int sizeOfArrayItem)
        {
            long remainingLength = (stream.Length - stream.Position);

            // Like char arrays, a dynamic array's remainder must divide by the element size.
            if (structArrayAttribute.ArrayType == ArrayType.DynamicSize && remainingLength % sizeOfArrayItem != 0)
            {
                throw new Exception(string.Format("Buffer size: '{0}' is not an multiple of '{1}'", remainingLength, sizeOfArrayItem));
            }

            // Example: an int[] with Size 3 reserves 12 bytes. A DynamicSize int[] with 10 bytes
            // left fails the divisibility check above, since 10 % 4 is 2.
            long requiredLength = (structArrayAttribute.Size * sizeOfArrayItem);

            T[] dataArray;
            if (structArrayAttribute.ArrayType == ArrayType.FixedSize)
            {
                if (remainingLength < requiredLength)
                {
                    throw new Exception(string.Format("Cannot deserialize data (length: {0}) to '{1}' field '{2}' (length: {3}): Size doesn't match.", remainingLength, structArrayAttribute.ArrayType, memberInfo.MemberInfo.Name, requiredLength));
                }

                dataArray = new T[structArrayAttribute.Size];

                Buffer.BlockCopy(stream.GetBuffer(), (int) stream.Position, dataArray, 0, (int) requiredLength);
                stream.Seek(requiredLength, SeekOrigin.Current);
            }
            else if (structArrayAttribute.ArrayType == ArrayType.DynamicSize)
            {
                if (remainingLength > requiredLength)
                {
                    throw new Exception(string.Format("Cannot deserialize data (length: {0}) to '{1}' field '{2}' (length: {3}): Buffer too small.", remainingLength, structArrayAttribute.ArrayType, memberInfo.MemberInfo.Name, requiredLength));
                }

                // The element count comes from the remaining bytes; for example, 8 bytes of short
                // give 4 elements.
                dataArray = new T[remainingLength/sizeOfArrayItem];

                // start fill-up data
                Buffer.BlockCopy(stream.GetBuffer(), (int) stream.Position, dataArray, 0, (int) remainingLength);
                stream.Seek(remainingLength, SeekOrigin.Current);
            }
            else
            {
                throw new NotSupportedException();
            }

            memberInfo.SetValue(instance, dataArray);
        }


        /// <summary>
        /// Writes the record into a fresh stream, so padding is counted from its own start, and
        /// returns a copy of the written bytes. Returns null when the type lacks StructAttribute. A
        /// null instance fails at GetType.
        /// </summary>
        public static byte[] Serialize(object instance)
        {
            var type = instance.GetType();
            var structAttribute = StructAttribute.Get(type);

            byte[] data = null;

            if (structAttribute != null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    foreach (var fieldInfo in GetDeclaredMembers(type))
                    {
                        SerializeField(stream, structAttribute.Pack, fieldInfo, instance);
                    }

                    data = stream.ToArray();
                }
            }

            return data;
        }


        /// <summary>
        /// Writes one member by trying, in order, scalars through SerializeValue, primitive arrays
        /// through SerializeArray, arrays of records element by element, and finally any other type
        /// as a nested record.
        /// </summary>
        private static void SerializeField(MemoryStream stream, int pack, OrderedFieldInfo fieldInfo, object instance)
        {
            if (StructIgnore.Get(fieldInfo.MemberInfo.MemberInfo) != null)
            {
                return;
            }

            if (!SerializeValue(stream, fieldInfo, instance))
            {
                if (fieldInfo.MemberInfo.WrappedType.IsArray)
                {
                    var structArrayAttribute = StructArrayAttribute.Get(fieldInfo.MemberInfo.MemberInfo);
                    // Every non-scalar array needs StructArrayAttribute, because both the
                    // primitive and the record paths depend on its Size and ArrayType.
                    if (structArrayAttribute == null)
                    {
                        throw new Exception(string.Format("Missing '{0}' for member '{1}'.", typeof (StructArrayAttribute).Name, fieldInfo.MemberInfo.WrappedType.Name));
                    }

                    if (!SerializeArray(stream, fieldInfo, instance, structArrayAttribute))
                    {
                        int count = 0;
                        // Each element is serialized as its own record with its own trailing
                        // padding, and a fixed-size struct array is filled up to Size with default elements.
                        foreach (object arrayItem in (IEnumerable) fieldInfo.MemberInfo.GetValue(instance))
                        {
                            // Exceeding Size is detected while iterating, so the bytes of earlier
                            // elements are already in the stream when the exception is thrown.
                            if (++count > structArrayAttribute.Size)
                            {
                                throw new Exception(string.Format("Missing '{0}' for member '{1}'.", typeof (StructArrayAttribute).Name, fieldInfo.MemberInfo.WrappedType.Name));
                            }

                            // Each element goes through the public Serialize into its own stream.
                            // An element type without StructAttribute returns null here.
                            var data = Serialize(arrayItem);
                            if (data == null)
                            {
                                throw new Exception(string.Format("Cannot serialize array '{0}'. Array size exceeded!", fieldInfo.MemberInfo.WrappedType.Name));
                            }

                            WriteBytes(stream, data);
                        }

                        if (structArrayAttribute.ArrayType == ArrayType.FixedSize)
                        {
                            for (; count < structArrayAttribute.Size; ++count)
                            {
                                // Filler elements are default instances of the element type, so a
                                // fixed array always occupies Size element records. For example,
                                // Size 3 with 1 element appends 2 default records.
                                WriteBytes(stream, Serialize(Activator.CreateInstance(fieldInfo.MemberInfo.WrappedType.GetElementType())));
                            }
                        }
                    }
                }
                else
                {
                    // The non-array fallback serializes the member value as a nested record; null
                    // means its type lacks StructAttribute.
                    var data = Serialize(fieldInfo.MemberInfo.GetValue(instance));
                    if (data == null)
                    {
                        throw new Exception(string.Format("Cannot serialize type: '{0}'.", fieldInfo.MemberInfo.WrappedType.Name));
                    }

                    WriteBytes(stream, data);
                }
            }

            // Padding uses Length, which equals the write position because this stream is only
            // appended to. For example, Pack 4 after 5 bytes writes 3 zero bytes, and after 8
            // bytes writes none.
            FillBytes(stream, GetPaddingSize((int) stream.Length, pack));
        }

        /// <summary>
        /// Writes scalar members and returns true. For any other type it returns false, so
        /// SerializeField can try the array and record paths.
        /// </summary>
        private static bool SerializeValue(MemoryStream stream, OrderedFieldInfo fieldInfo, object instance)
        {
            if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (char)))
            {
                if (fieldInfo.StructFieldAttribute.CharMapping == CharMapping.Ascii)
                {
                    // Ascii stores one byte, and Convert.ToByte throws OverflowException for chars
                    // above 255.
                    stream.WriteByte(Convert.ToByte(fieldInfo.MemberInfo.GetValue(instance)));
                }
                else if (fieldInfo.StructFieldAttribute.CharMapping == CharMapping.Unicode)
                {
                    // Unicode stores the char as two bytes in machine byte order, the same form
                    // the reader decodes with BitConverter.ToChar.
                    WriteBytes(stream, BitConverter.GetBytes((char) fieldInfo.MemberInfo.GetValue(instance)));
                }
                else
                {
                    throw new NotSupportedException(string.Format("Charmapping: '{0}' is unsupported.", fieldInfo.StructFieldAttribute.CharMapping));
                }
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (sbyte)))
            {
                stream.WriteByte((byte) (sbyte) fieldInfo.MemberInfo.GetValue(instance));
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (byte)))
            {
                stream.WriteByte((byte) fieldInfo.MemberInfo.GetValue(instance));
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (short)))
            {
                WriteBytes(stream, BitConverter.GetBytes((short) fieldInfo.MemberInfo.GetValue(instance)));
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (ushort)))
            {
                WriteBytes(stream, BitConverter.GetBytes((ushort) fieldInfo.MemberInfo.GetValue(instance)));
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (int)))
            {
                WriteBytes(stream, BitConverter.GetBytes((int) fieldInfo.MemberInfo.GetValue(instance)));
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (uint)))
            {
                WriteBytes(stream, BitConverter.GetBytes((uint) fieldInfo.MemberInfo.GetValue(instance)));
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (long)))
            {
                WriteBytes(stream, BitConverter.GetBytes((long) fieldInfo.MemberInfo.GetValue(instance)));
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (ulong)))
            {
                WriteBytes(stream, BitConverter.GetBytes((ulong) fieldInfo.MemberInfo.GetValue(instance)));
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes primitive arrays and returns false for other element types. Every branch except a
        /// DynamicSize byte[] rejects arrays longer than Size and then zero-fills up to Size
        /// elements, whatever the ArrayType.
        /// </summary>
        private static bool SerializeArray(MemoryStream stream, OrderedFieldInfo fieldInfo, object instance, StructArrayAttribute structArrayAttribute)
        {
            if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (sbyte[])))
            {
                var value = (fieldInfo.MemberInfo.GetValue(instance)) as sbyte[];

                CheckSize((int) structArrayAttribute.Size, value.Length, fieldInfo);

                foreach (sbyte val in value)
                {
                    stream.WriteByte((byte) val);
                }

                WriteFillBytes(stream, (int) structArrayAttribute.Size, value.Length, 1);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (byte[])))
            {
                var value = (fieldInfo.MemberInfo.GetValue(instance)) as byte[];

                if (structArrayAttribute.ArrayType == ArrayType.FixedSize)
                {
                    CheckSize((int) structArrayAttribute.Size, value.Length, fieldInfo);

                    WriteBytes(stream, value);
                    WriteFillBytes(stream, (int) structArrayAttribute.Size, value.Length, 1);
                }
                else if (structArrayAttribute.ArrayType == ArrayType.DynamicSize)
                {
                    // A DynamicSize byte[] with Size 0 has no length limit, and it never gets fill
                    // bytes.
                    if (structArrayAttribute.Size > 0)
                    {
                        CheckSize((int) structArrayAttribute.Size, value.Length, fieldInfo);
                    }

                    WriteBytes(stream, value);
                }
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (char[])))
            {
                var value = (fieldInfo.MemberInfo.GetValue(instance)) as char[];

                byte[] data;
                if (fieldInfo.StructFieldAttribute.CharMapping == CharMapping.Ascii)
                {
                    data = Encoding.ASCII.GetBytes(value);
                    CheckSize((int) structArrayAttribute.Size, data.Length, fieldInfo);

                    WriteBytes(stream, data);
                    WriteFillBytes(stream, (int) structArrayAttribute.Size, data.Length, 1);
                }
                else if (fieldInfo.StructFieldAttribute.CharMapping == CharMapping.Unicode)
                {
                    // The Unicode budget is Size*2 bytes of UTF-8 output. For example, Size 4
                    // allows 8 bytes and zero-fills the rest. The fill size is 1 because the
                    // counts here are already bytes.
                    data = Encoding.UTF8.GetBytes(value);
                    CheckSize((int) structArrayAttribute.Size*2, data.Length, fieldInfo);

                    WriteBytes(stream, data);
                    WriteFillBytes(stream, (int) structArrayAttribute.Size*2, data.Length, 1);
                }
                else
                {
                    throw new NotSupportedException(string.Format("Charmapping: '{0}' is unsupported.", fieldInfo.StructFieldAttribute.CharMapping));
                }
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (short[])))
            {
                var value = (fieldInfo.MemberInfo.GetValue(instance)) as short[];

                CheckSize((int) structArrayAttribute.Size, value.Length, fieldInfo);

                foreach (short val in value)
                {
                    WriteBytes(stream, BitConverter.GetBytes(val));
                }

                WriteFillBytes(stream, (int) structArrayAttribute.Size, value.Length, 2);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (ushort[])))
            {
                var value = (fieldInfo.MemberInfo.GetValue(instance)) as ushort[];

                CheckSize((int) structArrayAttribute.Size, value.Length, fieldInfo);

                foreach (ushort val in value)
                {
                    WriteBytes(stream, BitConverter.GetBytes(val));
                }

                WriteFillBytes(stream, (int) structArrayAttribute.Size, value.Length, 2);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (int[])))
            {
                var value = (fieldInfo.MemberInfo.GetValue(instance)) as int[];

                CheckSize((int) structArrayAttribute.Size, value.Length, fieldInfo);

                foreach (int val in value)
                {
                    WriteBytes(stream, BitConverter.GetBytes(val));
                }

                WriteFillBytes(stream, (int) structArrayAttribute.Size, value.Length, 4);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (uint[])))
            {
                var value = (fieldInfo.MemberInfo.GetValue(instance)) as uint[];

                CheckSize((int) structArrayAttribute.Size, value.Length, fieldInfo);

                foreach (uint val in value)
                {
                    WriteBytes(stream, BitConverter.GetBytes(val));
                }

                WriteFillBytes(stream, (int) structArrayAttribute.Size, value.Length, 4);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (long[])))
            {
                var value = (fieldInfo.MemberInfo.GetValue(instance)) as long[];

                CheckSize((int) structArrayAttribute.Size, value.Length, fieldInfo);

                foreach (long val in value)
                {
                    WriteBytes(stream, BitConverter.GetBytes(val));
                }

                WriteFillBytes(stream, (int) structArrayAttribute.Size, value.Length, 8);
            }
            else if (fieldInfo.MemberInfo.WrappedType.Equals(typeof (ulong[])))
            {
                var value = (fieldInfo.MemberInfo.GetValue(instance)) as ulong[];

                CheckSize((int) structArrayAttribute.Size, value.Length, fieldInfo);

                foreach (ulong val in value)
                {
                    WriteBytes(stream, BitConverter.GetBytes(val));
                }

                WriteFillBytes(stream, (int) structArrayAttribute.Size, value.Length, 8);
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes (max - current) elements of size bytes as zeros; for example, max 4, current 1
        /// and size 2 write 6 bytes. Nothing is written when current reaches or exceeds max.
        /// </summary>
        private static void WriteFillBytes(MemoryStream stream, long max, int current, int size)
        {
            int fillBytes = ((int) max - current)*size;
            if (fillBytes < 1)
            {
                return;
            }

            FillBytes(stream, fillBytes);
        }

        /// <summary>
        /// Throws when current exceeds max; equal lengths are allowed.
        /// </summary>
        private static void CheckSize(int max, int current, OrderedFieldInfo fieldInfo)
        {
            if (current > max)
            {
                throw new Exception(string.Format("Cannot serialize '{0}.{1}' array. Array too large!", fieldInfo.MemberInfo.MemberInfo.DeclaringType.Name, fieldInfo.MemberInfo.MemberInfo.Name));
            }
        }

        /// <summary>
        /// Bytes needed to reach the next multiple of align. Offset 5 with align 4 gives (4 - 1) %
        /// 4 = 3. Offset 8 gives (4 - 0) % 4 = 0, thanks to the outer modulo.
        /// </summary>
        private static int GetPaddingSize(int offset, int align)
        {
            return (align - (offset%align))%align;
        }

        private static void WriteBytes(Stream stream, byte[] data)
        {
            stream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Moves forward without reading; a count of zero or less does nothing.
        /// </summary>
        private static void SkipBytes(Stream stream, int count)
        {
            if (count > 0)
            {
                stream.Seek(count, SeekOrigin.Current);
            }
        }

        /// <summary>
        /// Appends count zero bytes; a zero or negative count writes nothing.
        /// </summary>
        private static void FillBytes(Stream stream, int count)
        {
            if (count > 0)
            {
                stream.Write(new byte[count], 0, count);
            }
        }
    }
}
