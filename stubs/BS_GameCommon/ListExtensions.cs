// A small replacement for the maker's BS_GameCommon library, which can't be had.
using System.Collections.Generic;

namespace BS_GameCommon {
    public static class ListExtensions {
        /// <summary>
        /// Applies inserts, updates and deletes matched by Id; a null argument means none of that
        /// kind. An insert of a stored Id, or an update or delete of an unknown one, is left out.
        /// Updated items stay in place and take the new values through CopyFrom.
        /// Returns the stored items actually added, updated and removed, in input order.
        /// </summary>
        public static (List<T>, List<T>, List<T>) UpdateDataList<TKey, T>(this IList<T> list , IEnumerable<T> insertData , IEnumerable<T> updateData , IEnumerable<T> deleteData)
            where T : IEntity<TKey, T>, ICopable<T> {
            var inserted = new List<T>();
            var updated = new List<T>();
            var deleted = new List<T>();
            foreach (var item in insertData ?? new T[0]) {
                if (IndexOf<TKey, T>(list , item.Id) < 0) {
                    list.Add(item);
                    inserted.Add(item);
                }
            }
            foreach (var item in updateData ?? new T[0]) {
                int index = IndexOf<TKey, T>(list , item.Id);
                if (index >= 0) {
                    list[index].CopyFrom(item);
                    updated.Add(list[index]);
                }
            }
            foreach (var item in deleteData ?? new T[0]) {
                int index = IndexOf<TKey, T>(list , item.Id);
                if (index >= 0) {
                    deleted.Add(list[index]);
                    list.RemoveAt(index);
                }
            }
            return (inserted , updated , deleted);
        }

        private static int IndexOf<TKey, T>(IList<T> list , TKey id) where T : IEntity<TKey, T> {
            for (int i = 0; i < list.Count; i++) {
                if (EqualityComparer<TKey>.Default.Equals(list[i].Id , id)) {
                    return i;
                }
            }
            return -1;
        }
    }
}
