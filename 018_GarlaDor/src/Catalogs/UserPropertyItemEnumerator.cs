using System;
using System.Collections;
using GarlaDor.CatalogInternal;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// User property catalog enumerator class: the names and types are read in batches when it is
    /// made, and each item is selected from the catalog when it becomes current.
    /// </summary>
    [Serializable]
    public sealed class UserPropertyItemEnumerator : IEnumerator
    {
        private readonly ArrayList Names = new ArrayList();
        private readonly ArrayList Types = new ArrayList();

        private UserPropertyItem CurrentSelected = null;
        private int CurrentItemIndex = -1;

        /// <summary>
        /// Enumerates the user properties of every object type (the enumerator's object type left at 0).
        /// </summary>
        internal UserPropertyItemEnumerator()
        {
            dotcatUserPropertyItemEnumerator_t enumerator = new dotcatUserPropertyItemEnumerator_t();
            GetUserPropertiesFromDB(ref enumerator);
        }

        /// <summary>
        /// Enumerates the user properties of the given object type.
        /// </summary>
        internal UserPropertyItemEnumerator(CatalogObjectTypeEnum objectType)
        {
            dotcatUserPropertyItemEnumerator_t enumerator = new dotcatUserPropertyItemEnumerator_t { ObjectType = (int)objectType };
            GetUserPropertiesFromDB(ref enumerator);
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        /// <summary>
        /// Gets the current item in the enumerator, null before the first MoveNext and after the end.
        /// </summary>
        public UserPropertyItem Current
        {
            get
            {
                if (CurrentItemIndex >= 0 && CurrentItemIndex < Names.Count && CurrentSelected == null)
                {
                    CurrentSelected = new UserPropertyItem { Name = Names[CurrentItemIndex] as string, Type = (int)Types[CurrentItemIndex] };
                    CurrentSelected.Select();
                }
                return CurrentSelected;
            }
        }

        public bool MoveNext()
        {
            CurrentItemIndex++;
            CurrentSelected = null;
            return CurrentItemIndex < Names.Count;
        }

        public void Reset()
        {
            CurrentSelected = null;
            CurrentItemIndex = -1;
        }

        /// <summary>
        /// Gets the number of items in the enumerator.
        /// </summary>
        public int GetSize()
        {
            return Names.Count;
        }

        private bool GetUserPropertiesFromDB(ref dotcatUserPropertyItemEnumerator_t UserPropertyEnumerator)
        {
            UserPropertyEnumerator.IndexToStart = 0;
            UserPropertyEnumerator.ClientId = CatalogHandler.GetClientId();
            ICDelegate Delegate = DelegateProxy.Delegate;

            while (Delegate.ExportEnumerateUserProperties(ref UserPropertyEnumerator) > 0)
            {
                for (int i = 0; i < UserPropertyEnumerator.nUserPropertyItems; i++)
                {
                    Names.Add(UserPropertyEnumerator.aUserPropertyItemNames[i].aName);
                    Types.Add(UserPropertyEnumerator.aUserPropertyItemTypes[i]);
                    UserPropertyEnumerator.IndexToStart++;
                }

                if (UserPropertyEnumerator.MoreUserPropertyItemsLeft <= 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
