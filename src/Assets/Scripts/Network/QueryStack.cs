/*
 * Runs queued queries one at a time: request appends a query and starts it only if nothing was
 * queued, and Update polls the running query each frame, ending and removing it once complete
 * before starting the next. When the queue empties, the object is destroyed and the shared
 * instance cleared.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityLibs;

/// <summary>
/// クエリスタックを管理するマネージャです。
/// </summary>
public partial class QueryStack : MonoBehaviour
{
    private static QueryStack instance;
    private List<IQuery> Queries;
    private IQuery CurrentQuery;

    public static QueryStack Instance
    {
        private set { instance = value; }
        get
        {
            if (instance == null)
            {
                instance = PrefabFactory.create("Prefabs/Database/QueryStack", "QueryStack", null, true).GetComponent<QueryStack>();
            }
            return instance;
        }
    }

    private void Awake()
    {
        Queries = new List<IQuery>();
        Logger.info("[QueryStack] クエリの実行を開始しました");
    }

    private void Update()
    {
        if(CurrentQuery != null)
        {
            if(CurrentQuery.IsComplete)
            {
                CurrentQuery.terminate();
                // The running query is always at index 0, so removing the head drops the one just
                // terminated.
                Queries.RemoveAt(0);
                if(Queries.Count > 0)
                {
                    CurrentQuery = Queries[0];
                    CurrentQuery.execute();
                }
                else
                {
                    Logger.info("[QueryStack] 全てのクエリを実行しました");
                    DelayedDestroy.destroy(gameObject, 0f);
                    // Clearing the instance makes the next Instance access create a new object
                    // from the prefab.
                    instance = null;
                }
            }
        }
    }

    public void abort()
    {
        CurrentQuery.abort();
        CurrentQuery = null;
        Queries.Clear();
    }

    public void request(IQuery query)
    {
        Queries.Add(query);
        // A count of 1 means nothing else was queued; a second request while one runs gives 2 and
        // just waits.
        if (Queries.Count == 1)
        {
            CurrentQuery = query;
            CurrentQuery.execute();
        }
    }
}
