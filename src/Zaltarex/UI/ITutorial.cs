/*
 * Tutorial contract identified by TutorialId. Its three events each pass a string, ShowTutorial
 * takes a first-shown flag, and TryDismissTutorial takes a force flag and returns a bool.
 */
using System;

namespace Zaltarex.UI {
	public interface ITutorial {
		event Action<string> OnTutorialShown;
		event Action<string> OnTutorialCompleted;
		event Action<string> OnTutorialDismissed;

		string TutorialId { get; }

		void ShowTutorial(bool firstShown);
		bool TryDismissTutorial(bool force);
	}
}
