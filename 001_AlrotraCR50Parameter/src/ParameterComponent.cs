/*
 * Base node of a tree of named parameters, each with an id, a virtual address and an owner. A node
 * built with an owner takes the name "owner name, dot, own name" and registers itself through the
 * owner's Add, which does nothing in this class.
 */
namespace Alrotra.CR50.Parameter {
	public class ParameterComponent {
		int virtualAddress;
		[System.Xml.Serialization.XmlAttribute("VA")]
		public int VirtualAddress {
			get {
				return virtualAddress;
			}
			set {
				virtualAddress = value;
			}
		}

		int id;
		[System.Xml.Serialization.XmlAttribute("Id")]
		public int Id {
			get {
				return id;
			}
			set {
				id = value;
			}
		}

		string instanceName;
		[System.Xml.Serialization.XmlAttribute("Name")]
		public string Name {
			get {
				return instanceName;
			}
			set {
				instanceName = value;
			}
		}

		ParameterComponent owner;
		[System.Xml.Serialization.XmlIgnore]
		public ParameterComponent Owner {
			get {
				return owner;
			}
			set {
				owner = value;
			}
		}

		/// <summary>
		/// The default constructor gives -1 for both numbers and "N.N." as the name; deserialized
		/// attributes overwrite them.
		/// </summary>
		public ParameterComponent() {
			owner = null;
			virtualAddress = -1;
			id = -1;
			instanceName = "N.N.";
		}

		public ParameterComponent(ParameterComponent owner, int va, int id, string instanceName) {
			this.owner = owner;
			virtualAddress = va;
			this.id = id;

			//Concatenate Path from root to me...
			if(owner != null) {
				// Owner "Root" and name "Speed" give "Root.Speed". The owner's name is read only
				// now, so renaming the owner later does not change this path.
				this.instanceName = owner.Name + "." + instanceName;
				this.owner.Add(this);
			} else
				this.instanceName = instanceName;
		}

		public virtual void Add(ParameterComponent item) {
		}
	}
}
