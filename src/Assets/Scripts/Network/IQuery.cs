/// <summary>
/// QueryStackで実行するクエリです。
/// </summary>
public interface IQuery
{
    /// <summary>
    /// The caller may read this repeatedly, and reading can change state.
    /// </summary>
    bool IsComplete { get; }
    void execute();
    void terminate();
    void abort();
}
