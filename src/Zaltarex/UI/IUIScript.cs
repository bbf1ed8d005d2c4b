/*
 * UI script contract, initialized from a string-to-string parameter dictionary.
 */
using System.Collections.Generic;

namespace Zaltarex.UI {
	public interface IUIScript {
		void Init(Dictionary<string, string> parameters);
	}
}
