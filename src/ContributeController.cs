/*
 * Lets the player apply three upgrades: raise training facility levels, set the sponsor flag, or
 * refill stamina to its maximum. Each is bought through the Soomla store, or granted directly when
 * ConstValue.isEnablePayment is false. Click handlers either set the PauseController invalid flag
 * and start BuyItem, or call the grant method at once. OnMarketPurchase is subscribed only while
 * the component is enabled. It maps the bought item's position in the store's currency pack ID
 * list to the same grant methods, then clears the flag and saves. Start and Update disable buttons
 * whose upgrade can no longer apply, and grants report through the Result panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Soomla.Store;

public class ContributeController : MonoBehaviour {

     public GameObject Result;
     public GameObject Restore;
     public Button FacilityButton;
     public Button SponsorButton;
     public Button FreezingButton;
     public Text ResultText;

     /// <summary>
     /// Found in Start. Used both to start purchases with BuyItem and to map a finished purchase
     /// back to an upgrade through CurrencyPackIdList.
     /// </summary>
     private StoreController storeController;
     private List<string> resultList;
     private Scrollbar bar;
     private Toggle tgl;
     private bool readFlg;

     /// <summary>
     /// Facility is disabled when no training level is below 20, sponsor when the flag is already
     /// set, and freezing when StaminaController refuses more stamina. The bottom banner is shown
     /// only if it is not already visible.
     /// </summary>
     void Start () {
          storeController = FindObjectOfType<StoreController>();
          Restore.SetActive(false);
          if(!canFacilityLevelUp()){
               FacilityButton.interactable = false;
          }
          if(SingletonMonoBehaviour<GameData>.Instance.Sponser){
               SponsorButton.interactable = false;
          }
          if(!SingletonMonoBehaviour<StaminaController>.Instance.canAddStamina()){
               FreezingButton.interactable = false;
          }
          if(!SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible){
               SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowADG(AdGenerationManager.ADGType.Bottom);
          }
          SingletonMonoBehaviour<AdGenerationManager>.Instance.ShowInterstitial(0);
     }

     /// <summary>
     /// Pairing the subscription here with the removal in OnDisable means purchase callbacks reach
     /// this controller only while it is enabled.
     /// </summary>
     void OnEnable(){
          StoreEvents.OnMarketPurchase += OnMarketPurchase;
          StoreEvents.OnMarketPurchaseCancelled += OnMarketPurchaseCancelled;
     }

     void OnDisable(){
          StoreEvents.OnMarketPurchase -= OnMarketPurchase;
          StoreEvents.OnMarketPurchaseCancelled -= OnMarketPurchaseCancelled;
     }

     /// <summary>
     /// Stamina is re-checked every frame because it can change while the screen is open. This only
     /// ever disables the button and never re-enables it.
     /// </summary>
     void Update () {
          if(!SingletonMonoBehaviour<StaminaController>.Instance.canAddStamina()){
               FreezingButton.interactable = false;
          }
     }

     /// <summary>
     /// The grant is chosen by the item ID's index in the pack list: 0 gives sponsor, 1 gives
     /// facility and 4 gives stamina. An ID that is not found (-1), or one at index 2 or 3, grants
     /// nothing. For example, if pvi.ID is the second entry, index is 1 and FacilityLevelUp runs.
     /// </summary>
     public void OnMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra){
          int index = storeController.CurrencyPackIdList.IndexOf(pvi.ID);

          switch(index){
          case 0:
               SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
               BuySponser();
               break;
          case 1:
               SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
               FacilityLevelUp();
               break;
          case 4:
               SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
               useFreezingTechnology();
               break;
          default:
               break;
          }

          // Runs for every purchase, matched or not, so the flag set before BuyItem is always
          // cleared and GameData is saved.
          SingletonMonoBehaviour<PauseController>.Instance.SetInvalid(false);
          SingletonMonoBehaviour<GameData>.Instance.Save();
     }

     /// <summary>
     /// Only clears the flag. The facility or sponsor button that was disabled on click stays
     /// disabled.
     /// </summary>
     public void OnMarketPurchaseCancelled(PurchasableVirtualItem pvi){
          SingletonMonoBehaviour<PauseController>.Instance.SetInvalid(false);
     }

     /// <summary>
     /// The index goes straight to BuyItem. The button is disabled before either path, and only the
     /// direct path can re-enable it through FacilityLevelUp.
     /// </summary>
     public void OnClick_FacilityButton(int index){
          FacilityButton.interactable = false;

          if(ConstValue.isEnablePayment){
               SingletonMonoBehaviour<PauseController>.Instance.SetInvalid(true);
               storeController.GetComponent<StoreController>().BuyItem(index);
          }else{
               SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
               FacilityLevelUp();
          }
     }

     /// <summary>
     /// True as soon as any training level is below 20. An empty list gives false.
     /// </summary>
     private bool canFacilityLevelUp(){
          
          foreach (int level in SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList)
          {
               if(level < 20){
                    return true;
               }
          }

          return false;
     }

     /// <summary>
     /// Each level below 20 rises by 2, or by 1 when adding 2 would pass 20. For example, 17
     /// becomes 19, 18 becomes 20, 19 becomes 20 (the ascent is 1), and 20 stays unchanged.
     /// </summary>
     private void FacilityLevelUp(){
          resultList = new List<string>();
          int currentBuilding = 0;

          // Enumerates a copy because the loop writes into TrainingLevelList by index, and List<T>
          // enumeration fails once the list is modified.
          foreach (int level in new List<int>(SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList))
          {
               if(level < 20){
                    int ascent;
                    if (level + 2 <= 20) {
                         ascent = 2;
                    } else {
                         ascent = 1;
                    }
                    // The data lookup uses currentBuilding+1, so building IDs are 1-based while
                    // the list index is 0-based. The message records the level before the rise.
                    resultList.Add(SingletonMonoBehaviour<DbData>.Instance.getTrainigData(currentBuilding+1, level).Name + "が" + level + "→" + (level + ascent) + "に上昇！");
                    SingletonMonoBehaviour<GameData>.Instance.TrainingLevelList[currentBuilding] += ascent;
               }
               // Advances for every entry, including ones already at 20, so it always matches the
               // list index.
               currentBuilding++;
          }

          // Re-evaluated after the rise, so the button stays usable only while some level is still
          // below 20.
          if(!canFacilityLevelUp()){
               FacilityButton.interactable = false;
          }else{
               FacilityButton.interactable = true;
          }

          // The panel appears only if at least one building rose. Each message gets its own line
          // ending in CRLF.
          if(0 < resultList.Count){
               Result.SetActive(true);
               ResultText.text = string.Empty;
          
               foreach (string status in resultList)
               {
                    ResultText.text += status + "\r\n";
               }
          }
     }

     public void OnClick_FreezingButton(int index){
          if(ConstValue.isEnablePayment){
               SingletonMonoBehaviour<PauseController>.Instance.SetInvalid(true);
               storeController.GetComponent<StoreController>().BuyItem(index);
          }else{
               useFreezingTechnology();
          }
     }
     /// <summary>
     /// Saves immediately. When reached through OnMarketPurchase, GameData is saved a second time
     /// afterwards.
     /// </summary>
     private void useFreezingTechnology(){
          SingletonMonoBehaviour<StaminaController>.Instance.SetStamina(SingletonMonoBehaviour<GameData>.Instance.MaxStamina);
          SingletonMonoBehaviour<GameData>.Instance.Save();
          
          Result.SetActive(true);
          ResultText.text = string.Empty;
          ResultText.text = "鮮度が全回復しました。";
     }

     /// <summary>
     /// Disabled before buying. Start keeps it disabled on later visits once Sponser is true.
     /// </summary>
     public void OnClick_SponsorButton(int index){
          SponsorButton.interactable = false;

          if(ConstValue.isEnablePayment){
               SingletonMonoBehaviour<PauseController>.Instance.SetInvalid(true);
               storeController.GetComponent<StoreController>().BuyItem(index);
          }else{
               SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
               BuySponser();
          }
     }
     /// <summary>
     /// Sets the ad manager's Disable flag and hides the bottom banner if it is visible, then
     /// persists Sponser so Start sees it on later visits.
     /// </summary>
     private void BuySponser(){
          SingletonMonoBehaviour<AdGenerationManager>.Instance.Disable = true;
          if(SingletonMonoBehaviour<AdGenerationManager>.Instance.IsBottomVisible){
               SingletonMonoBehaviour<AdGenerationManager>.Instance.HideADG(AdGenerationManager.ADGType.Bottom);
          }
          SingletonMonoBehaviour<GameData>.Instance.Sponser = true;
          SingletonMonoBehaviour<GameData>.Instance.Save();

          if(SingletonMonoBehaviour<GameData>.Instance.Sponser){
               SponsorButton.interactable = false;
          }
     }

     public void OnClick_SpecifyButton(){
          SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
          Application.OpenURL("http://apps.example/tokusyouhou/okazu/");
     }

     public void OnClick_BackButton(){
          SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");
          SceneUtil.SceneChange("S4_Main", 0.2f, Color.black);
     }

     /// <summary>
     /// Plays the cancel sound and hides the Result panel opened by a grant.
     /// </summary>
     public void OnClick_ResultButon(){
          SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_cancel");
          Result.SetActive(false);
     }

     /// <summary>
     /// Asks SoomlaStore to restore earlier transactions.
     /// </summary>
     public void OnClick_RestoreButton () {
          SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("se_click");
          SoomlaStore.RestoreTransactions();
     }
}
