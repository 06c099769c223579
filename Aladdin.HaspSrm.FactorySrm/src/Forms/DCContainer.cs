/*
 * Provides an immutable holder for a name, an obsolete flag and an opaque tag, so it can sit in
 * list controls that display ToString.
 */
namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    using System;

    public class DCContainer
    {
        private readonly bool _obsolete;
        private readonly string _name;
        private readonly object _tag;

        public DCContainer(string name, bool obsolete, object tag)
        {
            this._obsolete = obsolete;
            this._name = name;
            this._tag = tag;
        }

        public bool Obsolete
        {
            get
            {
                return this._obsolete;
            }
        }

        public object Tag
        {
            get
            {
                return this._tag;
            }
        }

        /// <summary>
        /// The name has no other accessor, so ToString is the only way to read it. It is also the
        /// text that list controls display.
        /// </summary>
        public override string ToString()
        {
            return this._name;
        }
    }
}
