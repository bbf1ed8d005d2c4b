/*
 * Contract for objects set up by Init and updated by Reconfigure, both from a string-keyed
 * dictionary of untyped values.
 */
using System.Collections.Generic;

namespace Zaltarex.Config {
	public interface IConfigurable {
		void Init(Dictionary<string, object> config);
		void Reconfigure(Dictionary<string, object> config);
	}
}
