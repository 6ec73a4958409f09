using System;
using System.Diagnostics;
using System.Reflection;

namespace Tekla.Technology.Scripting
{
    /// <summary>
    /// Describes information about an assembly reference.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{FullName}")]
    public class AssemblyReferenceInfo : IEquatable<AssemblyReferenceInfo>
    {
        #region Private Fields
        /// <summary>
        /// Both fields are set once in the constructor and never null, so equality and hashing can
        /// read them without null checks.
        /// </summary>
        private readonly string _fullName;
        private readonly string _location;
        #endregion

        #region Constructors
        private AssemblyReferenceInfo(string fullName, string location)
        {
            // Null is rejected for both fields; an empty string is allowed.
            if (fullName == null)
            {
                throw new ArgumentNullException("fullName");
            }

            if (location == null)
            {
                throw new ArgumentNullException("location");
            }

            _fullName = fullName;
            _location = location;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets the full name of the assembly.
        /// </summary>
        public string FullName
        {
            get
            {
                return _fullName;
            }
        }

        /// <summary>
        /// Gets the location of the assembly.
        /// </summary>
        public string Location
        {
            get
            {
                return _location;
            }
        }
        #endregion
        #region Static Factory Methods
        /// <summary>
        /// Creates a new instance of <see cref="AssemblyReferenceInfo"/> from an <see cref="Assembly"/> object.
        /// </summary>
        /// <param name="assembly">
        /// The <see cref="Assembly"/>.
        /// </param>
        /// <returns>
        /// The created <see cref="AssemblyReferenceInfo"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="assembly"/> is <c>null</c>.
        /// </exception>
        public static AssemblyReferenceInfo Create(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException("assembly");
            }

            // For an assembly loaded from a byte array Location is an empty string; it is
            // accepted, and a later LoadFrom of that path fails.
            return new AssemblyReferenceInfo(assembly.FullName, assembly.Location);
        }

        /// <summary>
        /// Creates a new instance of <see cref="AssemblyReferenceInfo"/> from the specified assembly name and location.
        /// </summary>
        /// <param name="fullName">
        /// The full name of the assembly.
        /// </param>
        /// <param name="location">
        /// The location of the assembly.
        /// </param>
        /// <returns>
        /// The created <see cref="AssemblyReferenceInfo"/>.
        /// </returns>
        public static AssemblyReferenceInfo Create(string fullName, string location)
        {
            return new AssemblyReferenceInfo(fullName, location);
        }
        #endregion
        #region Static Operators
        /// <summary>
        /// Compares two <see cref="AssemblyReferenceInfo"/> objects for equality.
        /// </summary>
        /// <param name="a">An <see cref="AssemblyReferenceInfo"/> to compare for equality.</param>
        /// <param name="b">An <see cref="AssemblyReferenceInfo"/> to compare for equality.</param>
        /// <returns>
        /// <c>true</c> if the two <see cref="AssemblyReferenceInfo"/> objects are equal; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator ==(AssemblyReferenceInfo a, AssemblyReferenceInfo b)
        {
            return Equals(a, b);
        }

        /// <summary>
        /// Compares two <see cref="AssemblyReferenceInfo"/> objects for inequality.
        /// </summary>
        /// <param name="a">An <see cref="AssemblyReferenceInfo"/> to compare for inequality.</param>
        /// <param name="b">An <see cref="AssemblyReferenceInfo"/> to compare for inequality.</param>
        /// <returns>
        /// <c>true</c> if the two <see cref="AssemblyReferenceInfo"/> objects are unequal; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=(AssemblyReferenceInfo a, AssemblyReferenceInfo b)
        {
            return !Equals(a, b);
        }
        #endregion
        #region Object Overrides

        /// <summary>
        /// Determines whether the specified <see cref="AssemblyReferenceInfo"/> is equal to the current 
        /// <see cref="AssemblyReferenceInfo"/>.
        /// </summary>
        /// <param name="other">
        /// An object to compare with this instance.
        /// </param>
        /// <returns>
        /// <c>true</c> if <paramref name="other"/> is equal to the current <see cref="AssemblyReferenceInfo"/>; 
        /// otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(AssemblyReferenceInfo other)
        {
            // The cast makes this call the overloaded == operator, whose helper returns early on
            // null and so does not recurse.
            return
                other != (AssemblyReferenceInfo)null &&
                _fullName == other._fullName &&
                _location == other._location;
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object"/> is equal to the current 
        /// <see cref="AssemblyReferenceInfo"/>.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> to compare with the current <see cref="AssemblyReferenceInfo"/>.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="Object"/> is equal to the current <see cref="AssemblyReferenceInfo"/>; 
        /// otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as AssemblyReferenceInfo);
        }

        /// <summary>
        /// Gets the hash code for the <see cref="AssemblyReferenceInfo"/>.
        /// </summary>
        /// <returns>
        /// The generated hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // Hashes the same two fields that Equals compares, so equal references always hash
            // alike.
            return HashHelper.GetHashCode(new[] { _fullName.GetHashCode(), _location.GetHashCode() });
        }

        /// <summary>
        /// Gets a <see cref="String"/> representing this <see cref="AssemblyReferenceInfo"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="String"/> representing this <see cref="AssemblyReferenceInfo"/>.
        /// </returns>
        public override string ToString()
        {
            return FullName + " [" + Location + "]";
        }
        #endregion
        #region Static Methods

        private static bool Equals(AssemblyReferenceInfo a, AssemblyReferenceInfo b)
        {
            return
                ReferenceEquals(a, b) ||
                (!ReferenceEquals(a, null) && a.Equals(b));
        }
        #endregion
    }
}
