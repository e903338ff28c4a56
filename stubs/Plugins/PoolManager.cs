// Stand-in for PathologicalGames PoolManager: named SpawnPools that keep despawned instances of each prefab inactive under the pool and hand them out again.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
	}

	public class SpawnPoolsDict
	{
		readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

		public SpawnPool Create(string poolName, GameObject owner)
		{
			SpawnPool pool = owner.AddComponent<SpawnPool>();
			pool.poolName = poolName;
			return pool;
		}

		public bool ContainsKey(string poolName)
		{
			return pools.TryGetValue(poolName, out SpawnPool pool) && pool != null;
		}

		public SpawnPool this[string poolName]
		{
			get
			{
				if (!ContainsKey(poolName))
					throw new KeyNotFoundException("No SpawnPool named " + poolName);
				return pools[poolName];
			}
		}

		internal void Register(SpawnPool pool)
		{
			pools[pool.poolName] = pool;
		}

		internal void Unregister(SpawnPool pool)
		{
			if (pool.poolName != null && pools.TryGetValue(pool.poolName, out SpawnPool known) && ReferenceEquals(known, pool))
				pools.Remove(pool.poolName);
		}
	}

	public class PrefabsDict
	{
		readonly Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();

		public bool ContainsKey(string prefabName)
		{
			return prefabs.ContainsKey(prefabName);
		}

		public Transform this[string prefabName]
		{
			get { return prefabs[prefabName]; }
		}

		internal void Add(string prefabName, Transform prefab)
		{
			prefabs[prefabName] = prefab;
		}
	}

	public class PrefabPool
	{
		public Transform prefab;
		public int preloadAmount = 1;
		public bool preloadTime;
		public bool cullDespawned;
		public int cullAbove = 50;
		public int cullDelay = 60;
		/// <summary>
		/// limitInstances is never read here, so spawning never stops at a cap. In PoolManager, a
		/// limited PrefabPool refuses or recycles spawns once its limit is reached.
		/// </summary>
		public bool limitInstances;

		internal SpawnPool spawnPool;
		internal readonly List<Transform> spawned = new List<Transform>();
		internal readonly List<Transform> despawned = new List<Transform>();
		internal float lastDespawnTime;

		public PrefabPool(Transform prefab)
		{
			this.prefab = prefab;
		}

		internal Transform MakeInstance()
		{
			GameObject go = Object.Instantiate(prefab.gameObject) as GameObject;
			go.name = prefab.name;
			Transform inst = go.transform;
			inst.parent = spawnPool.transform;
			return inst;
		}

		internal Transform Spawn()
		{
			Transform inst = null;
			while (despawned.Count > 0 && inst == null)
			{
				inst = despawned[despawned.Count - 1];
				despawned.RemoveAt(despawned.Count - 1);
			}
			if (inst == null)
				inst = MakeInstance();
			spawned.Add(inst);
			inst.gameObject.SetActive(true);
			return inst;
		}

		internal bool Despawn(Transform inst)
		{
			if (!spawned.Remove(inst))
				return false;
			despawned.Add(inst);
			inst.parent = spawnPool.transform;
			inst.gameObject.SetActive(false);
			lastDespawnTime = Time.time;
			return true;
		}

		// Despawned instances above cullAbove are destroyed cullDelay seconds after the last despawn.
		internal void Cull()
		{
			if (!cullDespawned || spawned.Count + despawned.Count <= cullAbove || Time.time - lastDespawnTime < cullDelay)
				return;
			while (despawned.Count > 0 && spawned.Count + despawned.Count > cullAbove)
			{
				Transform inst = despawned[despawned.Count - 1];
				despawned.RemoveAt(despawned.Count - 1);
				if (inst != null)
					Object.Destroy(inst.gameObject);
			}
		}
	}

	public class SpawnPool : MonoBehaviour
	{
		string m_poolName;
		public PrefabsDict prefabs = new PrefabsDict();
		readonly Dictionary<string, PrefabPool> m_prefabPools = new Dictionary<string, PrefabPool>();

		public string poolName
		{
			get { return m_poolName; }
			set
			{
				PoolManager.Pools.Unregister(this);
				m_poolName = value;
				PoolManager.Pools.Register(this);
			}
		}

		public Dictionary<string, PrefabPool> prefabPools
		{
			get { return m_prefabPools; }
		}

		void OnDestroy()
		{
			PoolManager.Pools.Unregister(this);
		}

		public void CreatePrefabPool(PrefabPool prefabPool)
		{
			string name = prefabPool.prefab.name;
			if (m_prefabPools.ContainsKey(name))
				return;
			prefabPool.spawnPool = this;
			m_prefabPools.Add(name, prefabPool);
			prefabs.Add(name, prefabPool.prefab);
			// All preloadAmount instances are made at once. preloadTime, which in PoolManager
			// spreads preloading over several frames, is ignored.
			for (int i = 0; i < prefabPool.preloadAmount; i++)
			{
				Transform inst = prefabPool.MakeInstance();
				inst.gameObject.SetActive(false);
				prefabPool.despawned.Add(inst);
			}
		}

		public Transform Spawn(string prefabName)
		{
			return m_prefabPools[prefabName].Spawn();
		}

		public Transform Spawn(Transform prefab)
		{
			foreach (PrefabPool pool in m_prefabPools.Values)
				if (pool.prefab == prefab)
					return pool.Spawn();
			if (m_prefabPools.TryGetValue(prefab.name, out PrefabPool named))
				return named.Spawn();
			PrefabPool made = new PrefabPool(prefab);
			made.preloadAmount = 0;
			CreatePrefabPool(made);
			return made.Spawn();
		}

		public void Despawn(Transform instance)
		{
			foreach (PrefabPool pool in m_prefabPools.Values)
				if (pool.Despawn(instance))
					return;
			Debug.LogWarning("SpawnPool " + m_poolName + ": " + instance.name + " was not spawned by this pool, so it is destroyed");
			Object.Destroy(instance.gameObject);
		}

		public bool IsSpawned(Transform instance)
		{
			foreach (PrefabPool pool in m_prefabPools.Values)
				if (pool.spawned.Contains(instance))
					return true;
			return false;
		}

		public void DespawnAll()
		{
			foreach (PrefabPool pool in m_prefabPools.Values)
				foreach (Transform inst in pool.spawned.ToArray())
					pool.Despawn(inst);
		}

		void Update()
		{
			foreach (PrefabPool pool in m_prefabPools.Values)
				pool.Cull();
		}
	}
}
