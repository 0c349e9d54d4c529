/*
 * A clickable creature that, once clicked, switches on its assigned event starter and then dies.
 */
using UnityEngine;
using Library;

namespace SheneGame
{
  public class Cat : DeathCry
  {
    public ExEventStarter _key{get;private set;}
    public void SetKey(ExEventStarter key)
    {
      _key = key;
    }

    void Awake()
    {

    }

    protected override void Start()
    {
      base.Start();
    }

    void Update()
    {
  
    }
    /// <summary>
    /// SetKey must have been called before a click, since _key starts unset.
    /// </summary>
    void OnMouseDown()
    {
      _key.SwitchOn();
      Die();
    }
  }
}
