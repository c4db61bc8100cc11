/*
 * Pool contract: create a GameObject from a prefab id and a pose, and destroy one.
 */
using UnityEngine;
public interface IPunPrefabPool
{
    GameObject Instantiate(string prefabId, Vector3 position, Quaternion rotation);
    void Destroy(GameObject gameObject);
}
