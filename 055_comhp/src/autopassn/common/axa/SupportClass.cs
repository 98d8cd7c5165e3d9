using System;
using System.Collections;
using System.Reflection;

namespace com.hp.autopassn.common.axa
{
	public class SupportClass
    {
        /// <summary> Renders a stack trace based on a Throwable
        /// 
        /// </summary>
        /// <param name="throwable">The Throwable object to extract the strack trace from.
        /// </param>
        /// <param name="stream">The stream to render the stack trace on.
        /// </param>
        public static void WriteStackTrace(System.Exception throwable, System.IO.TextWriter stream)
        {
            // Only the trace is written, not the message or the exception type; StackTrace is null
            // for an exception that was never thrown.
            stream.Write(throwable.StackTrace);
            stream.Flush();
        }

        [Serializable()]
        public class HashSetSupport : System.Collections.ArrayList, SupportClass.SetSupport
        {
            public HashSetSupport()
            {
            }

            public HashSetSupport(ICollection c)
            {
                // Duplicates in c are dropped here because AddAll goes through the set-style Add.
                AddAll(c);
            }

            public HashSetSupport(int capacity) : base(capacity)
            {
            }
            public virtual bool Add(object obj)
            {
                bool inserted;
                // inserted holds whether obj was already present, so the method returns true only
                // when obj was new.
                if (!(inserted = Contains(obj)))
                {
                    base.Add(obj);
                }
                return !inserted;
            }

            public bool AddAll(ICollection c)
            {
                // Iterating over a copy allows c to be this same set without modifying the list
                // while enumerating it.
                IEnumerator itr = new System.Collections.ArrayList(c).GetEnumerator();
                bool added = false;

                while (itr.MoveNext())
                    if (Add(itr.Current))
                        added = true;

                return added;
            }

            public override System.Object Clone()
            {
                // A shallow copy: the items are shared with the original, but the internal item
                // array is duplicated.
                return new HashSetSupport(this);
            }

        }
        /// <summary> Collection support provides type transform methods between collections and classes.
        /// 
        /// </summary>
        public class ICollectionSupport
        {
            /// <summary> Adds an element to a list.</summary>
            /// <param name="c">The collection to be added.
            /// </param>
            /// <param name="obj">The object to add.
            /// </param>
            /// <returns> True if the object is added.
            /// </returns>
            public static bool Add(ICollection c, System.Object obj)
            {
                bool inserted = false;

                try
                {
                    // The lower-case name is a fallback for Java-style collections; if neither
                    // method exists, Invoke throws NullReferenceException.
                    MethodInfo tempMethod = c.GetType().GetMethod("Add");
                    if (tempMethod == null)
                        tempMethod = c.GetType().GetMethod("add");
                    // The cast expects the IList.Add contract, which returns the index; an Add
                    // returning bool or void fails here with an exception.
                    int index = (int)tempMethod.Invoke(c, new object[] { obj });
                    if (index >= 0)
                        inserted = true;
                }
                catch (System.Exception e)
                {
                    // Rethrowing with "throw e" resets the stack trace to this method.
                    throw e;
                }

                return inserted;
            }

            /// <summary> Adds a collection to the list.</summary>
            /// <param name="target">The list where new elements are going to be added.
            /// </param>
            /// <param name="c">The collection to be added.
            /// </param>
            /// <returns> True if the elements were added to the target.
            /// </returns>
            public static bool AddAll(ICollection target, ICollection c)
            {
                // The snapshot is taken before the target is changed, so adding a collection to
                // itself does not loop forever.
                IEnumerator itr = new System.Collections.ArrayList(c).GetEnumerator();
                bool added = false;

                try
                {
                    MethodInfo tempMethod = target.GetType().GetMethod("addAll");
                    if (tempMethod != null)
                        added = (bool)tempMethod.Invoke(target, new object[] { c });
                    else
                    {
                        tempMethod = target.GetType().GetMethod("Add");
                        while (itr.MoveNext())
                        {
                            // Only IList-style Add returning an int index works on this path, and
                            // a missing Add method throws.
                            bool elementAdded = (int)tempMethod.Invoke(target, new object[] { itr.Current }) >= 0;
                            // Once one element has been added, the result stays true.
                            added = added ? added : elementAdded;
                        }
                    }
                }
                catch (System.Exception e)
                {
                    throw e;
                }

                return added;

            }

            /// <summary> Clears a list.
            /// 
            /// </summary>
            /// <param name="c">The collection to be cleared.
            /// </param>
            public static void Clear(ICollection c)
            {
                try
                {
                    MethodInfo tempMethod = c.GetType().GetMethod("Clear");
                    if (tempMethod == null)
                        tempMethod = c.GetType().GetMethod("clear");

                    tempMethod.Invoke(c, new object[] { });
                }
                catch (System.Exception e)
                {
                    throw e;
                }
            }

            /// <summary> Checks if an element is present in the collection.</summary>
            /// <param name="c">The collection to look into.
            /// </param>
            /// <param name="obj">The object to look for.
            /// </param>
            /// <returns> True if the object is contained in the collection.
            /// </returns>
            public static bool Contains(ICollection c, Object obj)
            {
                bool contains = false;

                try
                {
                    MethodInfo tempMethod = c.GetType().GetMethod("Contains");
                    if (tempMethod == null)
                        tempMethod = c.GetType().GetMethod("contains");

                    contains = (bool)tempMethod.Invoke(c, new object[] { obj });
                }
                catch (System.Exception e)
                {
                    throw e;
                }

                return contains;
            }

            /// <summary> Checks if all the elements of a collection are present in the target collection.</summary>
            /// <param name="target">The target collection.
            /// </param>
            /// <param name="c">The collection to look into.
            /// </param>
            /// <returns> True if all the elements were present in the collection.
            /// </returns>
            public static bool ContainsAll(ICollection target, ICollection c)
            {
                IEnumerator itr = c.GetEnumerator();
                bool contains = false;

                try
                {
                    MethodInfo tempMethodA = target.GetType().GetMethod("containsAll");
                    if (tempMethodA != null)
                        contains = (bool)tempMethodA.Invoke(target, new object[] { c });
                    else
                    {
                        // For an empty c the loop never runs and the result is false.
                        tempMethodA = target.GetType().GetMethod("Contains");
                        while (itr.MoveNext())
                            if (!(contains = (bool)tempMethodA.Invoke(target, new object[] { itr.Current })))
                                break;
                    }
                }
                catch (System.Exception e)
                {
                    throw e;
                }

                return contains;
            }

            /// <summary> Removes an element from the specified collection.</summary>
            /// <param name="c">The collection to remove the object from.
            /// </param>
            /// <param name="obj">The object to remove.
            /// </param>
            /// <returns> True if the object was removed; otherwise false.
            /// </returns>
            public static bool Remove(ICollection c, System.Object obj)
            {
                bool removed = false;

                try
                {
                    // On the Java-style path the result is never set, so the method returns false
                    // even when an element was removed.
                    MethodInfo tempMethodA = c.GetType().GetMethod("remove");
                    if (tempMethodA != null)
                        tempMethodA.Invoke(c, new object[] { obj });
                    else
                    {
                        tempMethodA = c.GetType().GetMethod("Contains");
                        // The result shows presence before the removal; IList.Remove itself
                        // reports nothing.
                        removed = (bool)tempMethodA.Invoke(c, new object[] { obj });
                        tempMethodA = c.GetType().GetMethod("Remove");
                        tempMethodA.Invoke(c, new object[] { obj });
                    }
                }
                catch (System.Exception e)
                {
                    throw e;
                }

                return removed;
            }

            /// <summary> Removes all the elements that are contained in the specified collection.</summary>
            /// <param name="target">The collection where the elements specified are going to be removed.
            /// </param>
            /// <param name="c">The collection that contains the elements to remove.
            /// </param>
            public static bool RemoveAll(ICollection target, ICollection c)
            {
                // The elements are copied first so that removing from target cannot disturb the
                // enumeration when c is target.
                ArrayList itr = ToArrayList(c);

                IEnumerator itr3 = itr.GetEnumerator();
                try
                {
                    MethodInfo tempMethodA = target.GetType().GetMethod("removeAll");
                    if (tempMethodA != null)
                        tempMethodA.Invoke(target, new object[] { itr });
                    else
                    {
                        tempMethodA = target.GetType().GetMethod("Remove");
                        MethodInfo contains = target.GetType().GetMethod("Contains");
                        while (itr3.MoveNext())
                        {
                            // Remove deletes one occurrence per call, so the loop repeats until
                            // every duplicate is gone.
                            while ((bool)contains.Invoke(target, new object[] { itr3.Current }))
                                tempMethodA.Invoke(target, new object[] { itr3.Current });
                        }
                    }
                }
                catch (System.Exception e)
                {
                    throw e;
                }

                // Always returns true whether or not anything was removed.
                return true;
            }

            /// <summary> Retains the elements that are contained in the specified collection.</summary>
            /// <param name="target">The collection where the elements will be retained.
            /// </param>
            /// <param name="c">The collection containing the elements to be retained.
            /// </param>
            public static bool RetainAll(ICollection target, ICollection c)
            {
                // Iterating over a copy of target lets Remove run inside the loop without
                // invalidating the enumerator.
                IEnumerator itr = new System.Collections.ArrayList(target).GetEnumerator();
                ArrayList lTemp = new System.Collections.ArrayList(c);

                try
                {
                    MethodInfo tempMethodA = target.GetType().GetMethod("retainAll");
                    if (tempMethodA != null)
                        tempMethodA.Invoke(target, new object[] { c });
                    else
                    {
                        tempMethodA = target.GetType().GetMethod("Remove");
                        while (itr.MoveNext())
                            if (!lTemp.Contains(itr.Current))
                                tempMethodA.Invoke(target, new object[] { itr.Current });
                    }
                }
                catch (System.Exception e)
                {
                    throw e;
                }

                return true;
            }

            /// <summary> Converts the specified collection to an array of objects.</summary>
            /// <param name="c">The collection to convert.
            /// </param>
            /// <returns> An array of objects.
            /// </returns>
            public static System.Object[] ToArray(ICollection c)
            {
                int j = 0;
                // The array is sized from Count before enumerating, so a collection whose
                // enumeration yields more items than Count overflows it.
                Object[] array = new Object[c.Count];
                IEnumerator itr = c.GetEnumerator();
                while (itr.MoveNext())
                    array[j++] = itr.Current;

                return array;
            }

            /// <summary> Converts the specified collection to an array of objects.</summary>
            /// <param name="c">The collection to convert.
            /// </param>
            /// <param name="objects">The target array to receive the objects.
            /// </param>
            /// <returns> An array of objects.
            /// </returns>
            public static System.Object[] ToArray(System.Collections.ICollection c, System.Object[] objects)
            {
                int i = 0;
                System.Type type = objects.GetType().GetElementType();
                // The new array takes the element type of objects; an item of an incompatible type
                // throws ArrayTypeMismatchException.
                System.Object[] array = (System.Object[])System.Array.CreateInstance(type, c.Count);
                System.Collections.IEnumerator itr = c.GetEnumerator();
                while (itr.MoveNext())
                    array[i++] = itr.Current;

                // Like Java's toArray(T[]), objects is filled only when it is big enough, and the
                // new array is returned either way.
                if (objects.Length >= c.Count)
                    array.CopyTo(objects, 0);

                return array;
            }

            /// <summary> Converts the specified collection to an array list.</summary>
            /// <param name="c">The collection to convert.
            /// </param>
            /// <returns> An array list.
            /// </returns>
            public static ArrayList ToArrayList(ICollection c)
            {
                ArrayList arrayList = new ArrayList();

                System.Collections.IEnumerator iter = c.GetEnumerator();
                while (iter.MoveNext())
                    arrayList.Add(iter.Current);
                return arrayList;
            }
        }

        /// <summary> SetSupport includes operations existing in the Set interface. Currently the only way to get this
        /// interface is invoking the method setSupport of the class SupportClass.</summary>
        public interface SetSupport : System.Collections.IList
        {
            bool Add(System.Object obj);
            bool AddAll(ICollection c);
        }
    };//End of the SupportClass
}
