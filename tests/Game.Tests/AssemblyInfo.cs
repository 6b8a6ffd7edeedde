// The game's statics (AppFacade, ConnectionManager, MsgUtil, the engine's frame loop) are shared: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
