/*
 * Parses and builds dotted parameter paths such as "A:1[x].B.P", where each segment is a scope
 * name with an optional instance number and bracketed display text. PathTool splits raw text into
 * segments with a regular expression, PathSegment parses each one, Path keeps them in order with a
 * cached string form, and ParameterPath adds an optional final item. PathTool also converts
 * between meta, instance-only and display paths, and checks requested instances against the
 * container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Telnelin.Common.Utils;
using Telnelin.Parameter.Instance;
using Telnelin.Parameter.Serialized;
using Telnelin.Services;

namespace Telnelin.Parameter
{
	/// <summary>
	/// Flags: a path segment can carry an instance number, display text, both or neither.
	/// </summary>
	[Flags]
	public enum InstanceType
	{
		InstanceAndDisplay = 3,
		Display = 2,
		Instance = 1,
		None = 0,
	}

	public class PathSegment : ICloneable
	{
		public readonly string Scope;
		public readonly long Instance;
		public readonly string Display;

		public const long NoInstance = -1;

		/// <summary>
		/// Accepts "scope", "scope:n" or "scope:n[display]"; for example, "B:2[x]" gives Scope B,
		/// Instance 2 and Display x, while "B" gives NoInstance and a null Display.
		/// </summary>
		public PathSegment(string rawSegment)
		{
			if (string.IsNullOrEmpty(rawSegment))
			{
				throw new ArgumentException("Parameter cannot be null or empty", "rawPathItem");
			}

			string[] segmentParts = PathTool.SplitInstance(rawSegment);

			if (segmentParts.Length >= 1)
			{
				this.Scope = segmentParts[0];
			}

			if (segmentParts.Length == 1)
			{
				this.Instance = NoInstance;
				this.Display = null;
			}

			if (segmentParts.Length > 1)
			{
				string instancePart = segmentParts[1];

				int startIndexDisplay = instancePart.IndexOf('[');
				// A '[' at index 0 fails this test, so the part reaches Convert.ToInt64 and throws
				// FormatException.
				if (startIndexDisplay > 0)
				{
					int endIndexDisplay = instancePart.IndexOf(']');
					// The first ']' must be the last character; text after it, as in "2[x]y",
					// throws FormatException.
					if (endIndexDisplay == (instancePart.Length - 1))
					{
						// Empty brackets, as in "3[]", give a null Display, matching what
						// BuildString writes for a null display.
						if ((startIndexDisplay + 1) == endIndexDisplay)
						{
							this.Display = null;
						}
						else
						{
							this.Display = instancePart.Substring(startIndexDisplay + 1, endIndexDisplay - startIndexDisplay - 1);
						}
						this.Instance = Convert.ToInt64(instancePart.Substring(0, startIndexDisplay));
					}
					else
					{
						throw new FormatException(string.Format("Display name for Instance '{0}' expected.",rawSegment));
					}
				}
				else
				{
					this.Instance = Convert.ToInt64(instancePart);
				}
			}
		}

		private PathSegment(string scope, long instance, string display)
		{
			this.Scope = scope;
			this.Instance = instance;
			this.Display = display;
		}

        public InstanceType InstanceType
		{
			get
			{
				// The Instance bit is set when an instance number is present and the Display bit
				// when the display text is non-empty; for example, "B:2[]" gives Instance only.
				return (Instance != NoInstance ? InstanceType.Instance : InstanceType.None) |
							   ((string.IsNullOrEmpty(Display) ? InstanceType.None : InstanceType.Display));
			}
		}

		public override string ToString()
		{
			return BuildString(Scope, Instance, Display);
		}

		public object Clone()
		{
			return new PathSegment(Scope, Instance, Display);
		}

		public static string BuildString(string scope, long instance, string display)
		{
			// A null display still writes empty brackets: scope B, instance 2 and a null display
			// give "B:2[]".
			return instance == NoInstance ? scope : string.Concat(scope, PathTool.InstanceSeparator, instance, "[", display, "]");
		}

		public static string BuildInstanceOnlyString(string scope, long instance)
		{
			if(instance == NoInstance)
			{
				throw new ArgumentException("Instance must be valid.");
			}
			return string.Concat(scope, PathTool.InstanceSeparator, instance);
		}
	}

	public class Path : IEnumerable<PathSegment>
	{
		/// <summary>
		/// Segments are kept in order; m_ToString caches their dotted form and is rebuilt by
		/// Updatestring whenever segments are appended.
		/// </summary>
		private readonly List<PathSegment> m_Segments;
		private string m_ToString;
        public static string getDir;

		/// <summary>
		/// m_ToString stays null until the first Append, so ToString on a fresh Path returns null.
		/// </summary>
		public Path()
		{
			this.m_Segments = new List<PathSegment>();
		}

		private Path(List<PathSegment> segments)
		{
			this.m_Segments = segments;
			this.Updatestring();
		}

		public void Append(params string[] rawSegments)
		{
			this.Append(rawSegments, 0, rawSegments.Length);
		}

		public void Append(string[] rawSegments, int offset, int count)
		{
			// Each raw segment is parsed by PathSegment, so a bad segment throws after the earlier
			// ones were added and before the cached string is refreshed.
			for (int i = offset; i < (offset + count); i++)
			{
				this.m_Segments.Add(new PathSegment(rawSegments[i]));
			}
			this.Updatestring();
		}

		public long GetInstance(string scope)
		{
			// The first segment whose scope matches ordinally wins; NoInstance is returned when
			// none does.
			foreach (PathSegment pathItem in this.m_Segments)
			{
				if (pathItem.Scope.Equals(scope))
				{
					return pathItem.Instance;
				}
			}
			return PathSegment.NoInstance;
		}

		public string GetInstanceDisplay(string scope)
		{
			foreach (PathSegment pathItem in this.m_Segments)
			{
				if (pathItem.Scope.Equals(scope))
				{
					return pathItem.Display;
				}
			}
			return null;
		}

		private void Updatestring()
		{
			this.m_ToString = string.Empty;
			int sizeLeft = this.m_Segments.Count;
			// Separators go only between segments; for example, segments A:1[] and B give
			// "A:1[].B".
			foreach (PathSegment pathItem in this.m_Segments)
			{
				this.m_ToString += pathItem;
				if (sizeLeft > 1)
				{
					this.m_ToString +=PathTool.PathSeparator;
				}
				sizeLeft--;
			}
		}

		public IEnumerator<PathSegment> GetEnumerator()
		{
			return this.m_Segments.GetEnumerator();
		}

		public override string ToString()
		{
			return this.m_ToString;
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public Path GetParentPath()
		{
			List<PathSegment> segments = new List<PathSegment>();

			// All but the last segment are cloned; an empty or one-segment path gives an empty
			// parent.
			for (int i = 0; i < this.m_Segments.Count - 1; i++)
			{
				segments.Add(this.m_Segments[i].Clone() as PathSegment);
			}

			return new Path(segments);
		}

        public InstanceType InstanceType
		{
			get
			{
				// Starts with both flags and ANDs each segment in, so a flag survives only if
				// every segment has it; an empty path reports InstanceAndDisplay.
				InstanceType result = InstanceType.InstanceAndDisplay;
				foreach (PathSegment pathItem in this.m_Segments)
				{
					result &= pathItem.InstanceType;
				}
				return result;
			}
		}
	}

	public class ParameterPath
	{
		public readonly Path Path;
		public readonly string Item;
		public readonly string RawPath;

		private ParameterPath(Path path)
		{
			this.RawPath = path.ToString();
			this.Path = path;
		}

		private ParameterPath(Path path, string item)
		{
			// RawPath joins the path text and the item with '.'; for example, "A:1[]" and "P" give
			// "A:1[].P".
			this.RawPath = path.ToString() + PathTool.PathSeparator + item;
			this.Path = path;
			this.Item = item;
		}
		
		public static ParameterPath Create(Path path, string item)
		{
			return new ParameterPath(path, item);
		}

		public static ParameterPath CreateFromPath(string rawPath)
		{
			Path path;
			PathTool.ConvertPath(rawPath, out path);

			return new ParameterPath(path);
		}

		public static ParameterPath CreateFromPathItem(string rawPath)
		{
			Path path;
			string item;
			// The last split element becomes the item; fewer than two elements throws
			// ArgumentOutOfRangeException.
			PathTool.ConvertItem(rawPath, out path, out item);

			return new ParameterPath(path, item);
		}

		public override string ToString()
		{
			return this.RawPath;
		}

		public bool HasItem()
		{
			return !string.IsNullOrEmpty(this.Item);
		}
	}

	public static class PathTool
	{
		/// <summary>Separates path elements (e.g. "ObjectOfInterest.Properties").</summary>
		public static readonly char PathSeparator = '.';
		/// <summary>Separates scope from instance number (e.g. "ObjectOfInterest:1").</summary>
		public static readonly char InstanceSeparator = ':';

		/// <summary>
		/// Each match is one segment: a name, optionally followed by ':' with digits and a
		/// bracketed display whose brackets may nest, balanced through the open group. Separators
		/// are not matched and drop out.
		/// </summary>
		private const string RegExSplitPath = @"([_A-za-z0-9]+\d*)+(?::\d+(\[(?:[^\[\]]|(?<open>\[)|(?<-open>\]))*(?(open)(?!))\])?|)";

		public static string[] SplitPath(string rawPath)
		{
			// Text between matches is skipped; for example, "A.B:2[x].C" splits into A, B:2[x] and
			// C.
			return System.Text.RegularExpressions.Regex.Matches(rawPath, RegExSplitPath).Cast<object>().Select(match => match.ToString()).ToArray();
		}

		public static string[] SplitInstance(string rawSegement)
		{
			// Splits at the first ':' only, into at most two parts, so any ':' inside the display
			// stays in the second part.
			return new Regex(InstanceSeparator.ToString()).Split(rawSegement, 2);
		}

		public static string JoinPath(params string[] items)
		{
			return string.Join(PathSeparator.ToString(), items);
		}

		public static string GetItem(string itemPath)
		{
			return SplitPath(itemPath).Last();
		}

		public static string ToInstanceOnlyPath(ParameterPath instancePath)
		{
			string path = null;
			// Display text is dropped: A:1[x].B:2 with item P gives "A:1.B:2.P"; any segment
			// without an instance throws ArgumentException.
			foreach (PathSegment pathItem in instancePath.Path)
			{
				path = string.IsNullOrEmpty(path) ? PathSegment.BuildInstanceOnlyString(pathItem.Scope, pathItem.Instance) : path + PathSeparator + PathSegment.BuildInstanceOnlyString(pathItem.Scope, pathItem.Instance);
			}
			if (instancePath.HasItem())
			{
				path += PathSeparator + instancePath.Item;
			}
			return path;
		}

		public static string ToMetaPath(ParameterPath instancePath)
		{
			string path = null;
			foreach (PathSegment pathItem in instancePath.Path)
			{
				// Keeps only the scopes: A:1[x].B:2 with item P gives "A.B.P".
				path = string.IsNullOrEmpty(path) ? pathItem.Scope : path + PathSeparator + pathItem.Scope;
			}
			if (instancePath.HasItem())
			{
				path += PathSeparator + instancePath.Item;
			}
			return path;
		}

		public static string ToMetaPath(string rawInstancePath)
		{
			string[] items = SplitPath(rawInstancePath);
			string path = null;
			foreach (string item in items)
			{
				// Unlike the ParameterPath overload, the last element is treated as a segment too
				// and reduced to its scope.
				string scope = SplitInstance(item)[0];
				path = string.IsNullOrEmpty(path) ? scope : path + PathSeparator + scope;
			}
			return path;
		}

		public static string AddInstance(string metaPath, long instance, string instanceDisplayClass, Lookup lookup)
		{
			Type instanceDisplayType;

			// Without a display class the Numeric display is used; the chosen type is created
			// through its parameterless constructor.
			if (string.IsNullOrEmpty(instanceDisplayClass))
			{
				instanceDisplayType = typeof(Numeric);
			}
			else
			{
				instanceDisplayType = AssemblyTool.GetTypeForClassName(instanceDisplayClass);
			}

			IInstanceDisplay instanceDisplay = Activator.CreateInstance(instanceDisplayType) as IInstanceDisplay;
			return PathSegment.BuildString(metaPath, instance, instanceDisplay.GetDisplayName(lookup, metaPath, instance));

		}

		public static bool ConvertToInstance(string specPath, string metaParameterId, out string specParameterId)
		{
			specParameterId = null;
			List<string> elements = new List<string>();

			string[] elemsSpecPath = SplitPath(specPath);
			string[] elemsMetaPath = SplitPath(metaParameterId);

			// Walks the meta ID's parent segments against the spec path by scope; for example,
			// spec "A:1.B:2" and meta "A.B.P" give "A:1.B:2.P". A shorter spec path or a scope
			// mismatch returns false with a null result, and extra spec segments are ignored.
			for (int i = 0; i < elemsMetaPath.Length - 1; i++)
			{
				if (i >= elemsSpecPath.Length)
				{
					return false;
				}

				if (!SplitInstance(elemsSpecPath[i])[0].Equals(elemsMetaPath[i]))
				{
					return false;
				}

				elements.Add(elemsSpecPath[i]);
			}

			elements.Add(elemsMetaPath[elemsMetaPath.Length - 1]);

			specParameterId = string.Join(PathSeparator.ToString(), elements.ToArray());

			return true;
		}

		public static void ConvertPath(string rawPath, out Path path)
		{
			Path newPath = new Path();
			string[] pathParts = SplitPath(rawPath);
			newPath.Append(pathParts);
			path = newPath;
		}

		public static void ConvertItem(string rawPath, out Path path, out string item)
		{
			Path newPath = new Path();

			string[] pathParts = SplitPath(rawPath);

			if (pathParts.Length < 2)
			{
				throw new ArgumentOutOfRangeException("rawPath", "Path must contain at least two elements.");
			}

			newPath.Append(pathParts, 0, pathParts.Length - 1);
			item = pathParts[pathParts.Length - 1];
			path = newPath;
		}

		/// <exception cref="System.Exception">Thrown if instance is greater than number of instances.</exception>
		public static string CreateRawPath(IParameterContainer container, string rawParentPath, string rawSegment, long instance)
		{
			// The layout is searched by meta path, while the instance path is built from the raw
			// parent path, which keeps its instances.
			XmlParameterSet xmlSet = container.XmlParameterLayout.FastFind<XmlParameterSet>(PathTool.JoinPath(PathTool.ToMetaPath(rawParentPath), rawSegment));

			string key = PathTool.JoinPath(rawParentPath, rawSegment);

			string rawPath = PathTool.AddInstance(key, instance, xmlSet.InstanceDisplay, Lookups.Singleton(container));

			// if the set has no parameters then there is no key in the dict of the container.
			try
			{
		        // Instance 1 is used to reach the set and read its InstanceCount; only instances
		        // above that count throw.
		        IParameterSet metaSet = container.GetParameterSet(PathTool.AddInstance(key, 1, xmlSet.InstanceDisplay, Lookups.Singleton(container)));
		        if (instance > metaSet.InstanceCount)
                    throw new Exception(string.Format("Instance '{0}' exceeds max instance count '{1}'.", instance, metaSet.InstanceCount));
                }
	        catch (KeyNotFoundException)
	        {
	            // no problem here
	        }

            return rawPath;
		}
	}
}
