/*
 * Writes an object to a file with BinaryFormatter and reads it back, reporting any exception as
 * false or null instead of throwing. Reading installs AllowedTypesBinder, which accepts a type
 * only from the core library that defines object, from this assembly, or from the assembly of T,
 * recursing into element types and generic argument types. KeyValPair is a plain serializable
 * holder for a key and a value.
 */
using System;

namespace ModControlNew.Tools
{
    static class Serializing
    {
        public static bool SerializeObject<T>(T source, string filename) where T : class
        {
            bool BRes = false;
            try
            {
                // FileMode.Create creates or truncates the file before Serialize runs, so the file
                // exists even when the method returns false.
                using (System.IO.FileStream fStream = new System.IO.FileStream(filename, System.IO.FileMode.Create))
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binFormatter 
                        = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    binFormatter.Serialize(fStream, source);
                    fStream.Close();
                    BRes = true;
                }
            }
            catch (Exception)
            {
                BRes = false;
            }
            return BRes;
        }

        public static T DeserializeObject<T>(string filename) where T : class
        {
            T objRes = null;
            try
            {
                using (System.IO.FileStream fStream = new System.IO.FileStream(filename, System.IO.FileMode.Open))
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binFormatter
                        = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    binFormatter.Binder = new AllowedTypesBinder(typeof(object).Assembly, typeof(Serializing).Assembly, typeof(T).Assembly);
                    // The as cast gives null when the stored object is not a T, the same result as
                    // a missing file, bad data or a rejected type.
                    objRes = binFormatter.Deserialize(fStream) as T;
                    fStream.Close();
                }
            }
            catch (Exception)
            {
                objRes = null;
            }
            return objRes;
        }

        sealed class AllowedTypesBinder : System.Runtime.Serialization.SerializationBinder
        {
            private readonly System.Reflection.Assembly[] _Allowed;

            public AllowedTypesBinder(params System.Reflection.Assembly[] allowed)
            {
                _Allowed = allowed;
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                // throwOnError is true, so an unresolvable name throws, and DeserializeObject then
                // returns null.
                Type type = Type.GetType(typeName + ", " + assemblyName, true);
                if (!IsAllowed(type))
                {
                    throw new System.Runtime.Serialization.SerializationException("Type not allowed: " + type.FullName);
                }
                return type;
            }

            private bool IsAllowed(Type type)
            {
                // Arrays, pointers and by-ref types are judged by their element type, so string[]
                // passes because string is in the core library.
                if (type.HasElementType)
                {
                    return IsAllowed(type.GetElementType());
                }
                // Delegate types are rejected even when their assembly is allowed.
                if (typeof(Delegate).IsAssignableFrom(type) || Array.IndexOf(_Allowed, type.Assembly) < 0)
                {
                    return false;
                }
                if (type.IsGenericType)
                {
                    // Each generic argument must pass too: KeyValPair<string, int> is accepted
                    // because KeyValPair is in this assembly and both arguments are in the core
                    // library.
                    foreach (Type arg in type.GetGenericArguments())
                    {
                        if (!IsAllowed(arg))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }
    }


    [Serializable]
    class KeyValPair<T, U>
    {
        private T _Key;
        private U _Value;

        public KeyValPair(T key, U value)
        {
            this._Key = key;
            this._Value = value;
        }

        public T Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        public U Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
    }
}
