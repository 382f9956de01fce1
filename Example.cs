// Starts QueryStack, playing Unity's part and the caller's.
using System;
using UnityEngine;

// Each argument either aborts the QueryStack singleton or requests a new Query, and sixty frames
// then send Update through the scene.
foreach (string arg in args)
{
    if (arg == "abort") QueryStack.Instance.abort();
    else QueryStack.Instance.request(new Query(arg));
}
for (int i = 0; i < 60; i++) GameObject.frame();

class Query(string name) : IQuery
{
    private int checks;
    /// <summary>
    /// Each read adds one to the count, so the third read gives true.
    /// </summary>
    public bool IsComplete => ++checks >= 3;
    public void execute() { Console.WriteLine("execute " + name); }
    public void terminate() { Console.WriteLine("terminate " + name); }
    public void abort() { Console.WriteLine("abort " + name); }
}
