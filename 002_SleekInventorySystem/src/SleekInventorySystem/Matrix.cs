/*
 * A fixed-size 2D grid stored as a list of rows and indexed [x, y], where x is the column. Every
 * cell is filled at construction. Enumeration walks the rows top to bottom and each row left to
 * right, reading the live row lists.
 */
using System.Collections;
using System.Collections.Generic;
using System;

namespace SleekInventorySystem {
	/// <summary>
	/// The new() constraint lets the constructor create a fresh instance for each cell.
	/// </summary>
	public class Matrix<T> : IEnumerable<T> where T : new() {
		private class MatrixEnumerator : IEnumerator<T> {
			private int enumeratorPos = -1;
			private List<List<T>> matrix;

			/// <summary>
			/// Keeps a reference to the matrix's own row lists rather than a copy, so writes
			/// through the indexer show up during enumeration.
			/// </summary>
			public MatrixEnumerator(List<List<T>> matrixReference, int sizeX, int sizeY) {
				this.matrix = matrixReference;
				this.SizeX = sizeX;
				this.SizeY = sizeY;
			}

			//
			// IEnumerator<T> Implementation
			//

			object IEnumerator.Current {
				get {
					return IEnumeratorGetCurrent();
				}
			}

			private int SizeX {
				get;
				set;
			}

			private int SizeY {
				get;
				set;
			}

			public T Current {
				get {
					return IEnumeratorGetCurrent();
				}
			}

			public void Dispose() {

			}

			private T IEnumeratorGetCurrent() {
				// The flat position maps row-major: with SizeX 5, position 7 gives x = 2, y = 1.
				int x = enumeratorPos % this.SizeX;
				int y = enumeratorPos / this.SizeX;

				// Reading Current before MoveNext (position -1) or after the end indexes outside
				// the lists; that is reported as InvalidOperationException, as IEnumerator
				// expects.
				try {
					return this.matrix[y][x];
				}
				catch (ArgumentOutOfRangeException) {
					throw new InvalidOperationException();
				}
			}

			public bool MoveNext() {
				this.enumeratorPos++;
				return (this.enumeratorPos < this.SizeX * this.SizeY);
			}

			public void Reset() {
				this.enumeratorPos = -1;
			}
		}

		public Matrix(int sizeX, int sizeY) {
			for (int y = 0; y < sizeY; y++) {
				List<T> line = new List<T>();
				T[] cells = new T[sizeX];
				for (int x = 0; x < sizeX; x++) {
					// default(T) is non-null only for value types; every reference-type cell gets
					// its own new instance, so no cell starts null.
					cells[x] = (default(T) != null) ? default(T) : new T();	
				}
				line.AddRange(cells);
				this.matrix.Add(line);
			}
			this.SizeX = sizeX;
			this.SizeY = sizeY;
		}
			
		//
		// IEnumerable Implementation
		//

		IEnumerator IEnumerable.GetEnumerator() {
			return new MatrixEnumerator((this.matrix), this.SizeX, this.SizeY);
		}
		
		public int SizeX {
			get;
			private set;
		}
		
		public int SizeY {
			get;
			private set;
		}
		
		/// <summary>
		/// Stored as rows, so [x, y] reads matrix[y][x]; bounds are only those of the underlying
		/// lists.
		/// </summary>
		public T this[int x, int y] {
			get {
				return this.matrix[y][x];
			}
			set {
				this.matrix[y][x] = value;
			}
		}

		/// <summary>
		/// The field initializer runs before the constructor body, so the row list exists when rows
		/// are added.
		/// </summary>
		private List<List<T>> matrix = new List<List<T>>();

		/// <summary>
		/// Produces one bracketed group per row inside parentheses.
		/// </summary>
		public override string ToString() {
			string result = "(";

			foreach (List<T> curList in matrix) {
				result += "[";
				foreach (T curItem in curList) {
					if (curItem != null) {
						result += curItem.ToString() + ",";
					}
					else {
						result += "null,";
					}
				}
				result += "]";
			}

			result += ")";

			return result;
		}

		//
		// IEnumerable<T> Implementation
		//

		public IEnumerator<T> GetEnumerator() {
			return new MatrixEnumerator((this.matrix), this.SizeX, this.SizeY);
		}
	}
}
