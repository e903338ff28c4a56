/*
 * Shows one equipment slot of a unit: icon, stars, rating frame, enhance text and an exp bar, plus
 * a marker when the inventory holds a better item. SetBackground stores the slot and attack type
 * that the marker check and SelectItem use, so it should run before SetData or SetEmpty. A click
 * opens that slot's list on the unit equipment view and selects the current item.
 * IsPlayingAnimation reports whether the equip or set-effect animation is playing.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using HelperExtensions;
using System.Collections;

public class ItemEquipment : MonoBehaviour
{
    private EquipmentData m_equipData;
    public EquipmentData EquipData
    {
        get
        {
            return this.m_equipData;
        }
    }
    private SOUL_DAMAGE_TYPE m_attackType;              // 유닛 공격 타입 ( 물리 or 마법 )
    private EquipmentSlot m_slotType;                   // 장비 슬롯 ( 무기, 보조무기, 머리, 갑옷, 신발, 장신구 )

    public UITexture m_icon;
    public UISprite m_star;
    public UISprite m_ratingFrame;
    public UILabel m_enhance;
    public UISprite m_background;
    public UISprite m_possibleEquip;
    public UISlider m_expBar;
    public Animation m_installAni;
    public Animation m_setEffectAni;
    public GameObject m_possibleEquipSlot;

    /// <summary>
    /// Stops both animations and hides the set effect first, so a refresh never shows a leftover
    /// effect; the install animation replays only when asked.
    /// </summary>
    public void SetData(EquipmentData equipData, bool isPlayEquipAnimation = false)
    {
        if (m_installAni != null)
        {
            m_installAni.Stop();
        }
        
        if (m_setEffectAni != null)
        {
            m_setEffectAni.Stop();
            m_setEffectAni.gameObject.SetActive(false);
        }

        m_equipData = equipData;


        this.m_icon.mainTexture = Util.LoadEquipmentIcon(m_equipData.ReferenceIndex);

        int ratingIndex = DB.GetInt(DF.TABLE.DB_equipment, DF.DB_equipment.rating, m_equipData.ReferenceIndex);
        this.m_star.gameObject.SetActive(true);
        this.m_star.spriteName = Util.GetIconStarSpriteName(ratingIndex, 0);
        this.m_ratingFrame.gameObject.SetActive(true);
        this.m_ratingFrame.spriteName = Util.GetEquipmentRatingFrameName(ratingIndex);

        this.m_enhance.text = Util.GetEnhanceString(equipData.Enhance);

        // The bar shows progress toward the next rating and is hidden at rating 5 and above.
        if (m_expBar != null)
        {
            const int RATING_MAX_VALUE = 5;
            if (ratingIndex < RATING_MAX_VALUE)
            {
                m_expBar.gameObject.SetActive(true);

                // Zero exp sets an empty bar without looking up the requirement.
                if (equipData.Exp == 0)
                {
                    m_expBar.value = 0f;
                }
                else
                {
                    float reqiredExp = DF.TABLE.DB_equipment_rating_info.GetInt(DF.DB_equipment_rating_info.required_exp, ratingIndex);
                    // reqiredExp is a float, so this divides in floating point, e.g. 30 exp out of
                    // 120 required gives 0.25.
                    m_expBar.value = equipData.Exp / reqiredExp;
                }
            }
            else
            {
                m_expBar.gameObject.SetActive(false);
            }
        }

        if (isPlayEquipAnimation && m_installAni != null)
        {
            m_installAni.Rewind();
            m_installAni.Play();
        }

        CheckExistBetterEquipment();
    }

    /// <summary>
    /// Clears the shown item and hides its parts. The marker check that follows always hides the
    /// marker, because an empty slot never counts as having a better item.
    /// </summary>
    public void SetEmpty()
    {
        m_equipData = null;
        this.m_icon.mainTexture = null;

        this.m_star.gameObject.SetActive(false);
        this.m_star.spriteName = null;

        UILabel label = this.m_star.GetComponentInChildren<UILabel>();
        if (label != null)
        {
            label.text = null;
        }

        this.m_enhance.text = null;

        this.m_ratingFrame.gameObject.SetActive(false);

        if (this.m_expBar != null)
        {
            this.m_expBar.gameObject.SetActive(false);
        }

        CheckExistBetterEquipment();
    }

    /// <summary>
    /// Scans the whole inventory for items of this slot whose attack type matches or is ALL. An
    /// item counts as better only with the same set ID and a higher rating, e.g. rating 4 against
    /// an equipped 3. With nothing equipped, the scan ends at the first candidate and the marker
    /// stays hidden.
    /// </summary>
    public void CheckExistBetterEquipment()
    {
        if (m_possibleEquip != null)
        {
            var equipmentList = App.Instance.m_equipmentList.Values.ToList();
            int equipCount = equipmentList.Count;

            bool isExistBetter = false;
            for (int i = 0; i < equipCount; ++i)
            {
                if (equipmentList[i].GetEquipSlot() == this.m_slotType)
                {
                    if (equipmentList[i].GetEquipAttackType() == this.m_attackType || equipmentList[i].GetEquipAttackType() == SOUL_DAMAGE_TYPE.ALL)
                    {
                        if (this.m_equipData != null)
                        {
                            int equipSetType = DF.TABLE.DB_equipment.GetInt(DF.DB_equipment.set_id, equipmentList[i].ReferenceIndex);
                            int equipSetType2 = DF.TABLE.DB_equipment.GetInt(DF.DB_equipment.set_id, this.m_equipData.ReferenceIndex);

                            if (equipSetType == equipSetType2)
                            {
                                int rating = DF.TABLE.DB_equipment.GetInt(DF.DB_equipment.rating, equipmentList[i].ReferenceIndex);
                                int rating2 = DF.TABLE.DB_equipment.GetInt(DF.DB_equipment.rating, this.m_equipData.ReferenceIndex);

                                if (rating > rating2)
                                {
                                    isExistBetter = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            isExistBetter = false;
                            break;
                        }
                    }
                }
            }

            this.m_possibleEquip.gameObject.SetActive(isExistBetter);
        }
    }

    /// <summary>
    /// Stores the slot and attack type for later checks and picks a background for weapon and
    /// secondary slots only; other slots and other attack types keep their existing sprite.
    /// </summary>
    public void SetBackground(int slot, SoulJob job, SOUL_DAMAGE_TYPE attackType)
    {
        this.m_attackType = attackType;
        this.m_slotType = (EquipmentSlot)slot;

        switch (this.m_attackType)
        {
            case SOUL_DAMAGE_TYPE.PHYSICAL:
                if (this.m_slotType == EquipmentSlot.Weapon)
                {
                    this.m_background.spriteName = "slot_sword";
                }
                else if (this.m_slotType == EquipmentSlot.Secondary)
                {
                    this.m_background.spriteName = "slot_subweapon";
                }
                break;
            case SOUL_DAMAGE_TYPE.MAGICAL:
                if (this.m_slotType == EquipmentSlot.Weapon)
                {
                    this.m_background.spriteName = "slot_stick";
                }
                else if (this.m_slotType == EquipmentSlot.Secondary)
                {
                    this.m_background.spriteName = "slot_subweapon2";
                }
                break;
        }
    }

    /// <summary>
    /// Opens the list for this slot's type, then selects the current item, which is null for an
    /// empty slot.
    /// </summary>
    public void SelectItem()
    {
        switch (this.m_slotType)
        {
            case EquipmentSlot.Weapon:
                PageUnitScreen.Instance.m_unitEquipmentView.OnClickWeaponList();
                break;
            case EquipmentSlot.Secondary:
                PageUnitScreen.Instance.m_unitEquipmentView.OnClickSecondaryList();
                break;
            case EquipmentSlot.Helmet:
                PageUnitScreen.Instance.m_unitEquipmentView.OnClickHelmetList();
                break;
            case EquipmentSlot.Armor:
                PageUnitScreen.Instance.m_unitEquipmentView.OnClickArmorList();
                break;
            case EquipmentSlot.Boots:
                PageUnitScreen.Instance.m_unitEquipmentView.OnClickBootsList();
                break;
            case EquipmentSlot.Accessory:
                PageUnitScreen.Instance.m_unitEquipmentView.OnClickAccessoryList();
                break;
        }

        PageUnitScreen.Instance.m_unitEquipmentView.SelectEquipedItem(m_equipData);
    }

    public void SetActivePossibleEquipSlot(bool isActive)
    {
        m_possibleEquipSlot.SetActive(isActive);
    }
    /// <summary>
    /// Restarts the set effect and its watcher; stopping the earlier coroutine first keeps only one
    /// watcher running.
    /// </summary>
    public void PlaySetEffectAnimation()
    {
        if (m_setEffectAni != null)
        {
            m_setEffectAni.gameObject.SetActive(true);
            m_setEffectAni.Rewind();
            m_setEffectAni.Play();

            StopCoroutine("CheckSetEffectAni");
            StartCoroutine("CheckSetEffectAni");

        }
    }
    /// <summary>
    /// Checks at the end of every frame and hides the effect once it stops playing. The loop has no
    /// exit, so it runs until it is stopped by name or the object is disabled.
    /// </summary>
    IEnumerator CheckSetEffectAni()
    {
        while (true)
        {
            yield return new WaitForEndOfFrame();
            if(m_setEffectAni.isPlaying == false)
            {
                m_setEffectAni.gameObject.SetActive(false);
            }
        }
    }

    public bool IsPlayingAnimation()
    {
        bool isPlayingInstallAni = false;
        if (m_installAni != null)
        {
            isPlayingInstallAni = m_installAni.isPlaying;
        }

        bool isPlayingSetEffectAni = false;
        if (m_setEffectAni != null)
        {
            isPlayingSetEffectAni = m_setEffectAni.isPlaying;
        }

        return isPlayingInstallAni || isPlayingSetEffectAni;
    }
}
