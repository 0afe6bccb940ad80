/*
 * Visits every element of an array of any rank by stepping an index vector like an odometer,
 * handing the array and the current indices to a callback.
 */
using System;

namespace RaltaVik.Extensions
{
    public static class ArrayExtension
    {
        public static void ForEach(this Array array, Action<Array, int[]> action)
        {
            // An empty array returns without calling the action, because the all-zero start
            // position would not be a valid index.
            if (array.LongLength == 0) return;
            ArrayExtension.ArrayTraverse walker = new ArrayExtension.ArrayTraverse(array);
            do action(array, walker.Position);
            while (walker.Step());
        }

        public class ArrayTraverse
        {
            /// <summary>
            /// Each Step mutates this same array, so a callback that keeps the indices must copy
            /// them.
            /// </summary>
            public int[] Position;
            private readonly int[] maxLengths;

            public ArrayTraverse(Array array)
            {
                maxLengths = new int[array.Rank];
                for (int i = 0; i < array.Rank; ++i)
                {
                    maxLengths[i] = array.GetLength(i) - 1;
                }
                Position = new int[array.Rank];
            }

            /// <summary>
            /// Increments the lowest dimension that can still grow and resets those below it; for a
            /// 2x3 array the order is [0,0], [1,0], [0,1], [1,1], [0,2], [1,2], then false.
            /// </summary>
            public bool Step()
            {
                for (int i = 0; i < Position.Length; ++i)
                {
                    if (Position[i] < maxLengths[i])
                    {
                        Position[i]++;
                        for (int j = 0; j < i; j++) Position[j] = 0;
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
