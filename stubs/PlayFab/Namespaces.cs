// Stand-in for the PlayFab SDK: PlayStreamModels.cs imports these two namespaces and uses nothing
// in them.
namespace PlayFab.Json { }
namespace PlayFab.Events { }
