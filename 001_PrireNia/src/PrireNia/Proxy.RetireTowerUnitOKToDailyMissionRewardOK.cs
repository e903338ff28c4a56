/*
 * Builds and sends outgoing remote-call messages for tower unit changes (retire, redeploy, sell,
 * enhance, evolve), random match start and clear, daily attendance and daily missions, as part of
 * the ProudNet proxy class. Every method follows the same path: create a fresh Message, copy the
 * core's simple-packet mode onto it, write the call's RmiID, marshal the arguments in parameter
 * order, and hand the message to RmiSend. Each call has two overloads that write identical bytes:
 * one for a single HostID, which wraps it in a one-element array, and one for a HostID array. The
 * reader of each message must read the fields in exactly the order they are written here.
 */
using EvvaTec;
using PrireNia;
using UnityEngine;
using System.Collections.Generic;
using System;
using Nettention.Proud;


namespace PrireNia
{
    public partial class Proxy : Nettention.Proud.RmiProxy
    {
        #region RMI CLASS: CG_RequestRetireTowerUnitOK
        /// <summary>
        /// Single-target overload. It writes the same bytes as the HostID[] overload below and
        /// differs only in building the one-element remotes array itself, so any change to the
        /// written fields must be made in both overloads or the two send paths will disagree.
        /// </summary>
        public bool CG_RequestRetireTowerUnitOK(HostID remote , RmiContext rmiContext ,short slotPosition  )
        {
            // A new Message is built on every call and is not kept after RmiSend, so concurrent
            // calls share no buffer through this method.
            Message __msg = new Nettention.Proud.Message();
            // The mode is taken from core before anything is written, so each message follows
            // whatever packet mode the core reports at the moment of sending rather than a value
            // fixed when the proxy was made.
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            // Both overloads of this call use 17191, and the IDs in this file run 17191 through
            // 17211, one per call. Changing an ID here without changing the matching reader would
            // make the receiver dispatch the message to a different handler.
            RmiID __rmiID = (RmiID)17191;
            
            // The ID goes first so the receiving side can choose a handler before it reads any
            // argument. Everything written after it is interpreted by that handler.
            __msg.Write(__rmiID );
            // The slot is a short written through the ProudNet marshaler. For example, slot 4
            // produces the ID followed by the short value 4 and nothing else.
            Nettention.Proud.Marshaler.Write(__msg, slotPosition);
           
            // RmiSend takes an array of targets, so the single remote is placed into a new
            // one-element array. Calling the other overload with { remote } sends the same
            // message.
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            // The bool result is RmiSend's own result passed through unchanged. Nothing in this
            // method retries or logs when it is false.
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestRetireTowerUnitOK, __rmiID );
        }

        /// <summary>
        /// Array overload: one message is built once and passed to RmiSend with every host in
        /// remotes, so all targets receive the same bytes.
        /// </summary>
        public bool CG_RequestRetireTowerUnitOK(HostID[] remotes , RmiContext rmiContext ,short slotPosition  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17191;
            
            __msg.Write(__rmiID );
            Nettention.Proud.Marshaler.Write(__msg, slotPosition);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestRetireTowerUnitOK, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestRetireTowerUnitCancel
        /// <summary>
        /// The Cancel call for retiring a tower unit carries only a PacketError after its ID 17192.
        /// The Cancel methods in this file all follow this pattern, each with its own ID.
        /// </summary>
        public bool CG_RequestRetireTowerUnitCancel(HostID remote , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17192;
            
            __msg.Write(__rmiID );
            // PacketError is a project type, so it goes through the EvvaTec marshaler rather than
            // the ProudNet one used for shorts, Guids, longs and bools. The receiver must use the
            // matching EvvaTec read for this field.
            global::EvvaTec.Marshaler.Write(__msg, error);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestRetireTowerUnitCancel, __rmiID );
        }

        public bool CG_RequestRetireTowerUnitCancel(HostID[] remotes , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17192;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestRetireTowerUnitCancel, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestChangeTowerUnitDeploymentOK
        /// <summary>
        /// Four fields follow ID 17193, alternating short and Guid: previous slot, swapped unit,
        /// new slot, moved unit. For example, moving a unit from slot 2 to slot 5 writes 2, the
        /// swapped unit's Guid, 5 and then the moved unit's Guid.
        /// </summary>
        public bool CG_RequestChangeTowerUnitDeploymentOK(HostID remote , RmiContext rmiContext ,short prevSlotPosition , System.Guid swappedUnitUUID , short newSlotPosition , System.Guid movedUnitUUID  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17193;
            
            __msg.Write(__rmiID );
            // Because the two shorts and the two Guids share types, a reader that swaps them would
            // still decode without error but would get the slots or units the wrong way round. The
            // order of these four writes is therefore part of the message format.
            Nettention.Proud.Marshaler.Write(__msg, prevSlotPosition);
            Nettention.Proud.Marshaler.Write(__msg, swappedUnitUUID);
            Nettention.Proud.Marshaler.Write(__msg, newSlotPosition);
            Nettention.Proud.Marshaler.Write(__msg, movedUnitUUID);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestChangeTowerUnitDeploymentOK, __rmiID );
        }

        /// <summary>
        /// Array form of the deployment change. Its four writes must stay in the same order as the
        /// single-host form above.
        /// </summary>
        public bool CG_RequestChangeTowerUnitDeploymentOK(HostID[] remotes , RmiContext rmiContext ,short prevSlotPosition , System.Guid swappedUnitUUID , short newSlotPosition , System.Guid movedUnitUUID  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17193;
            
            __msg.Write(__rmiID );
            Nettention.Proud.Marshaler.Write(__msg, prevSlotPosition);
            Nettention.Proud.Marshaler.Write(__msg, swappedUnitUUID);
            Nettention.Proud.Marshaler.Write(__msg, newSlotPosition);
            Nettention.Proud.Marshaler.Write(__msg, movedUnitUUID);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestChangeTowerUnitDeploymentOK, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestChangeTowerUnitDeploymentCancel
        /// <summary>
        /// Deployment change failure, ID 17194, sent with just the PacketError describing why the
        /// change was refused.
        /// </summary>
        public bool CG_RequestChangeTowerUnitDeploymentCancel(HostID remote , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17194;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestChangeTowerUnitDeploymentCancel, __rmiID );
        }

        /// <summary>
        /// Array form of the deployment Cancel. It writes the same ID and the same PacketError as
        /// the single-host form.
        /// </summary>
        public bool CG_RequestChangeTowerUnitDeploymentCancel(HostID[] remotes , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17194;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestChangeTowerUnitDeploymentCancel, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestGameTowerSellOK
        /// <summary>
        /// After ID 17195 come the tower's Guid, then the gold from the sale, then the gold now
        /// owned. For example, selling for 300 and ending with 1200 writes 300 then 1200.
        /// </summary>
        public bool CG_RequestGameTowerSellOK(HostID remote , RmiContext rmiContext ,System.Guid towerUUID , long soldGold , long ownGold  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17195;
            
            __msg.Write(__rmiID );
            Nettention.Proud.Marshaler.Write(__msg, towerUUID);
            // soldGold and ownGold are both longs written back to back. A reader that took them in
            // the wrong order would show 1200 as the sale price in the example above without any
            // decoding error.
            Nettention.Proud.Marshaler.Write(__msg, soldGold);
            Nettention.Proud.Marshaler.Write(__msg, ownGold);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestGameTowerSellOK, __rmiID );
        }

        /// <summary>
        /// Array form of the sell result. It writes the Guid and the two longs in the same order as
        /// the single-host form.
        /// </summary>
        public bool CG_RequestGameTowerSellOK(HostID[] remotes , RmiContext rmiContext ,System.Guid towerUUID , long soldGold , long ownGold  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17195;
            
            __msg.Write(__rmiID );
            Nettention.Proud.Marshaler.Write(__msg, towerUUID);
            Nettention.Proud.Marshaler.Write(__msg, soldGold);
            Nettention.Proud.Marshaler.Write(__msg, ownGold);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestGameTowerSellOK, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestGameTowerSellCancel
        /// <summary>
        /// Tower sell failure, ID 17196, carrying only the PacketError.
        /// </summary>
        public bool CG_RequestGameTowerSellCancel(HostID remote , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17196;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestGameTowerSellCancel, __rmiID );
        }

        public bool CG_RequestGameTowerSellCancel(HostID[] remotes , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17196;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestGameTowerSellCancel, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestTowerEnhanceOK
        /// <summary>
        /// ID 17197, then the enhanced tower's Guid, then its enhance value as a short. For
        /// example, a tower reaching enhance 7 writes its Guid followed by 7.
        /// </summary>
        public bool CG_RequestTowerEnhanceOK(HostID remote , RmiContext rmiContext ,System.Guid enhancedUUID , short enhance  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17197;
            
            __msg.Write(__rmiID );
            Nettention.Proud.Marshaler.Write(__msg, enhancedUUID);
            Nettention.Proud.Marshaler.Write(__msg, enhance);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestTowerEnhanceOK, __rmiID );
        }

        /// <summary>
        /// Array form of the enhance result. The Guid is written before the short here too.
        /// </summary>
        public bool CG_RequestTowerEnhanceOK(HostID[] remotes , RmiContext rmiContext ,System.Guid enhancedUUID , short enhance  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17197;
            
            __msg.Write(__rmiID );
            Nettention.Proud.Marshaler.Write(__msg, enhancedUUID);
            Nettention.Proud.Marshaler.Write(__msg, enhance);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestTowerEnhanceOK, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestTowerEnhanceCancel
        /// <summary>
        /// Tower enhance failure, ID 17198, with only the PacketError.
        /// </summary>
        public bool CG_RequestTowerEnhanceCancel(HostID remote , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17198;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestTowerEnhanceCancel, __rmiID );
        }

        public bool CG_RequestTowerEnhanceCancel(HostID[] remotes , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17198;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestTowerEnhanceCancel, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestTowerEvolveOK
        /// <summary>
        /// ID 17199 carries the evolved tower's full GameUnitInfo followed by the previous tower's
        /// Guid. The message mixes both marshalers, so the reader must switch between EvvaTec and
        /// ProudNet reads in this same order.
        /// </summary>
        public bool CG_RequestTowerEvolveOK(HostID remote , RmiContext rmiContext ,GameUnitInfo evolutionTowerInfo , System.Guid prevTowerUUID  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17199;
            
            __msg.Write(__rmiID );
            // The GameUnitInfo is written first through the EvvaTec marshaler. The Guid written
            // after it lands wherever that marshaler's output ends, so the reader has to consume
            // exactly the same number of bytes for the info.
            global::EvvaTec.Marshaler.Write(__msg, evolutionTowerInfo);
            Nettention.Proud.Marshaler.Write(__msg, prevTowerUUID);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestTowerEvolveOK, __rmiID );
        }

        /// <summary>
        /// Array form of the evolve result. The info is written before the Guid, as in the
        /// single-host form.
        /// </summary>
        public bool CG_RequestTowerEvolveOK(HostID[] remotes , RmiContext rmiContext ,GameUnitInfo evolutionTowerInfo , System.Guid prevTowerUUID  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17199;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, evolutionTowerInfo);
            Nettention.Proud.Marshaler.Write(__msg, prevTowerUUID);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestTowerEvolveOK, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestTowerEvolveCancel
        /// <summary>
        /// Tower evolve failure, ID 17200, with only the PacketError.
        /// </summary>
        public bool CG_RequestTowerEvolveCancel(HostID remote , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17200;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestTowerEvolveCancel, __rmiID );
        }

        public bool CG_RequestTowerEvolveCancel(HostID[] remotes , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17200;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestTowerEvolveCancel, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestCurrentRandomMatchStartOK
        /// <summary>
        /// ID 17201 sends a single StaminaInfo through the EvvaTec marshaler as the match start
        /// result.
        /// </summary>
        public bool CG_RequestCurrentRandomMatchStartOK(HostID remote , RmiContext rmiContext ,StaminaInfo staminaInfo  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17201;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, staminaInfo);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestCurrentRandomMatchStartOK, __rmiID );
        }

        /// <summary>
        /// Array form of the match start result. It writes the same StaminaInfo after the same ID.
        /// </summary>
        public bool CG_RequestCurrentRandomMatchStartOK(HostID[] remotes , RmiContext rmiContext ,StaminaInfo staminaInfo  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17201;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, staminaInfo);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestCurrentRandomMatchStartOK, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestCurrentRandomMatchStartCancel
        /// <summary>
        /// Random match start failure, ID 17202, carrying the PacketError only.
        /// </summary>
        public bool CG_RequestCurrentRandomMatchStartCancel(HostID remote , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17202;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestCurrentRandomMatchStartCancel, __rmiID );
        }

        public bool CG_RequestCurrentRandomMatchStartCancel(HostID[] remotes , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17202;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestCurrentRandomMatchStartCancel, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestCurrentRandomMatchClearOK
        /// <summary>
        /// ID 17203 sends the PVPStageClearResult as the sole argument, written by the EvvaTec
        /// marshaler.
        /// </summary>
        public bool CG_RequestCurrentRandomMatchClearOK(HostID remote , RmiContext rmiContext ,PVPStageClearResult clearResult  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17203;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, clearResult);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestCurrentRandomMatchClearOK, __rmiID );
        }

        /// <summary>
        /// Array form of the clear result. All hosts in remotes receive the same
        /// PVPStageClearResult bytes.
        /// </summary>
        public bool CG_RequestCurrentRandomMatchClearOK(HostID[] remotes , RmiContext rmiContext ,PVPStageClearResult clearResult  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17203;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, clearResult);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestCurrentRandomMatchClearOK, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestCurrentRandomMatchClearCancel
        /// <summary>
        /// Random match clear failure, ID 17204, with only the PacketError.
        /// </summary>
        public bool CG_RequestCurrentRandomMatchClearCancel(HostID remote , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17204;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestCurrentRandomMatchClearCancel, __rmiID );
        }

        public bool CG_RequestCurrentRandomMatchClearCancel(HostID[] remotes , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17204;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestCurrentRandomMatchClearCancel, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestDailyAttendanceInfoOK
        /// <summary>
        /// ID 17205 writes two bools and then three shorts: firstAttendToday, givenVipReward,
        /// month, attendanceDays, continueDays. For example, month 3, 12 attendance days and 5 days
        /// in a row write 3, 12 and then 5 after the two bools.
        /// </summary>
        public bool CG_RequestDailyAttendanceInfoOK(HostID remote , RmiContext rmiContext ,bool firstAttendToday , bool givenVipReward , short month , short attendanceDays , short continueDays  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17205;
            
            __msg.Write(__rmiID );
            Nettention.Proud.Marshaler.Write(__msg, firstAttendToday);
            Nettention.Proud.Marshaler.Write(__msg, givenVipReward);
            // The three shorts are the same type and sit side by side, so their order here is the
            // only thing that tells month, total attendance days and consecutive days apart on the
            // reading side.
            Nettention.Proud.Marshaler.Write(__msg, month);
            Nettention.Proud.Marshaler.Write(__msg, attendanceDays);
            Nettention.Proud.Marshaler.Write(__msg, continueDays);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestDailyAttendanceInfoOK, __rmiID );
        }

        /// <summary>
        /// Array form of the attendance info. It writes its two bools and three shorts in the same
        /// order.
        /// </summary>
        public bool CG_RequestDailyAttendanceInfoOK(HostID[] remotes , RmiContext rmiContext ,bool firstAttendToday , bool givenVipReward , short month , short attendanceDays , short continueDays  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17205;
            
            __msg.Write(__rmiID );
            Nettention.Proud.Marshaler.Write(__msg, firstAttendToday);
            Nettention.Proud.Marshaler.Write(__msg, givenVipReward);
            Nettention.Proud.Marshaler.Write(__msg, month);
            Nettention.Proud.Marshaler.Write(__msg, attendanceDays);
            Nettention.Proud.Marshaler.Write(__msg, continueDays);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestDailyAttendanceInfoOK, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestDailyAttendanceInfoCancel
        /// <summary>
        /// Attendance info failure, ID 17206, carrying only the PacketError.
        /// </summary>
        public bool CG_RequestDailyAttendanceInfoCancel(HostID remote , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17206;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestDailyAttendanceInfoCancel, __rmiID );
        }

        public bool CG_RequestDailyAttendanceInfoCancel(HostID[] remotes , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17206;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestDailyAttendanceInfoCancel, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestDailyAttendanceRewardOK
        /// <summary>
        /// ID 17207 writes the short attendanceDay before the two bools. This is the reverse of the
        /// info message above, where the bools come first, so the two readers cannot share one read
        /// sequence.
        /// </summary>
        public bool CG_RequestDailyAttendanceRewardOK(HostID remote , RmiContext rmiContext ,short attendanceDay , bool firstAttendToday , bool givenVipReward  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17207;
            
            __msg.Write(__rmiID );
            Nettention.Proud.Marshaler.Write(__msg, attendanceDay);
            Nettention.Proud.Marshaler.Write(__msg, firstAttendToday);
            Nettention.Proud.Marshaler.Write(__msg, givenVipReward);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestDailyAttendanceRewardOK, __rmiID );
        }

        /// <summary>
        /// Array form of the attendance reward. The short is written before the two bools, matching
        /// the single-host form.
        /// </summary>
        public bool CG_RequestDailyAttendanceRewardOK(HostID[] remotes , RmiContext rmiContext ,short attendanceDay , bool firstAttendToday , bool givenVipReward  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17207;
            
            __msg.Write(__rmiID );
            Nettention.Proud.Marshaler.Write(__msg, attendanceDay);
            Nettention.Proud.Marshaler.Write(__msg, firstAttendToday);
            Nettention.Proud.Marshaler.Write(__msg, givenVipReward);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestDailyAttendanceRewardOK, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestDailyAttendanceRewardCancel
        /// <summary>
        /// Attendance reward failure, ID 17208, with the PacketError alone.
        /// </summary>
        public bool CG_RequestDailyAttendanceRewardCancel(HostID remote , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17208;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestDailyAttendanceRewardCancel, __rmiID );
        }

        public bool CG_RequestDailyAttendanceRewardCancel(HostID[] remotes , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17208;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestDailyAttendanceRewardCancel, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestDailyMissionInfoOK
        /// <summary>
        /// ID 17209 writes the MissionStatus and then the whole MissionData list, both through the
        /// EvvaTec marshaler. The list's element count and encoding are decided by that marshaler.
        /// </summary>
        public bool CG_RequestDailyMissionInfoOK(HostID remote , RmiContext rmiContext ,MissionStatus status , List<MissionData> missionDataList  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17209;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, status);
            // The list is written after the status, so a reader must decode the status first to
            // reach the list's start.
            global::EvvaTec.Marshaler.Write(__msg, missionDataList);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestDailyMissionInfoOK, __rmiID );
        }

        /// <summary>
        /// Array form of the mission info. The status and list are written in the same order as the
        /// single-host form.
        /// </summary>
        public bool CG_RequestDailyMissionInfoOK(HostID[] remotes , RmiContext rmiContext ,MissionStatus status , List<MissionData> missionDataList  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17209;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, status);
            global::EvvaTec.Marshaler.Write(__msg, missionDataList);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestDailyMissionInfoOK, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestDailyMissionInfoCancel
        /// <summary>
        /// Mission info failure, ID 17210, carrying only the PacketError.
        /// </summary>
        public bool CG_RequestDailyMissionInfoCancel(HostID remote , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17210;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestDailyMissionInfoCancel, __rmiID );
        }

        public bool CG_RequestDailyMissionInfoCancel(HostID[] remotes , RmiContext rmiContext ,PacketError error  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17210;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, error);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestDailyMissionInfoCancel, __rmiID );
        }
        #endregion
        
        #region RMI CLASS: CG_RequestDailyMissionRewardOK
        /// <summary>
        /// ID 17211 writes the MissionReward first, then four bools in the order daily, weekly,
        /// monthly and all-clear status change. This reward call has no Cancel counterpart among
        /// the calls here.
        /// </summary>
        public bool CG_RequestDailyMissionRewardOK(HostID remote , RmiContext rmiContext ,MissionReward reward , bool bDailyMission , bool bWeeklyMission , bool bMonthlyMission , bool changeAllClearMissionStatus  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17211;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, reward);
            // These four bools are adjacent and untyped on the wire, so their position alone
            // identifies them. For example, a weekly reward that also changes the all-clear status
            // writes false, true, false, true.
            Nettention.Proud.Marshaler.Write(__msg, bDailyMission);
            Nettention.Proud.Marshaler.Write(__msg, bWeeklyMission);
            Nettention.Proud.Marshaler.Write(__msg, bMonthlyMission);
            Nettention.Proud.Marshaler.Write(__msg, changeAllClearMissionStatus);
           
            HostID[] remotes = new HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestDailyMissionRewardOK, __rmiID );
        }

        /// <summary>
        /// Array form of the mission reward. It writes the reward and the same four bools in the
        /// same order for every host in remotes.
        /// </summary>
        public bool CG_RequestDailyMissionRewardOK(HostID[] remotes , RmiContext rmiContext ,MissionReward reward , bool bDailyMission , bool bWeeklyMission , bool bMonthlyMission , bool changeAllClearMissionStatus  )
        {
            Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __rmiID = (RmiID)17211;
            
            __msg.Write(__rmiID );
            global::EvvaTec.Marshaler.Write(__msg, reward);
            Nettention.Proud.Marshaler.Write(__msg, bDailyMission);
            Nettention.Proud.Marshaler.Write(__msg, bWeeklyMission);
            Nettention.Proud.Marshaler.Write(__msg, bMonthlyMission);
            Nettention.Proud.Marshaler.Write(__msg, changeAllClearMissionStatus);
            
            return RmiSend(remotes, rmiContext, __msg , RmiName_CG_RequestDailyMissionRewardOK, __rmiID );
        }
        #endregion
    }

}
