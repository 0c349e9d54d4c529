/*
 * An event plugin that, when run, activates or deactivates a target object to the inspector-set
 * value.
 */
using UnityEngine;
using LibGame;
using Library;

namespace SheneGame
{
  public class PluginEnableSetter : EventPlugin
  {

    [SerializeField]
    GameObject _targetObject;
    [SerializeField]
    bool       _isSoftActive;
    [SerializeField]
    bool       _setBool;
    public override void Do()
    {
      base.Do();
      SetEnables(_setBool);
    }
    void SetEnables(bool val)
    {
      // _isSoftActive picks SetActiveSoft over the plain SetActive call.
      if(_isSoftActive)
      {
	_targetObject.SetActiveSoft(val);
      }
      else
      {
	_targetObject.SetActive(val);
      }
    }
    void Start()
    {
      // Left empty in the inspector, the target falls back to this plugin's own object.
      if(_targetObject == null)
      {
	_targetObject = this.gameObject;
      }
    }

    void Update()
    {
  
    }
  }
}
