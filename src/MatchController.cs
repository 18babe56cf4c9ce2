/*
 * On start, fills the Match component with default data and then with team data, in that order.
 */
using UnityEngine;
using UnityEngine.UI;

public class MatchController : MonoBehaviour {

     public Match _Match;

     void Start () {
          _Match.SetDefaultData();
          _Match.SetTeamData();
     }
}
