using System.Collections.Generic;
using UnityEngine;

public abstract class NMFacebookManager
{
    protected static NMFacebookManager instance;
    
    protected string exFacebookID;
    protected string exFacebookAccessToken;
    
    protected bool isSigned = false;
    
    protected string facebookID = null;
    protected string accessToken = null;

    protected InitializeDelegate initializeCallback;
    protected SignInDelegate signInCallback;
    
    protected int requestMyProfileHandlerNum;
    protected int requestFriendsHandlerNum;
    protected int InviteFriendsHandlerNum;
    protected int requestInvitersHandlerNum;
    protected int deleteInvitersHandlerNum;
    protected int invitableFriendsHandlerNum;
    protected int postStatusUpdateHandlerNum;
    protected int postPhotoHandlerNum;

    protected NMFacebookManager()
    {
        
    }
    
    public static NMFacebookManager Instance
    {
        get
        {
            if (instance == null)
            {
                #if UNITY_WEBGL && !UNITY_EDITOR
                instance = new NMFacebookUnity();
                #elif UNITY_ANDROID && !UNITY_EDITOR || UNITY_IOS && !UNITY_EDITOR || UNITY_METRO
                instance = new NMFacebookUnity();
                #else
                instance = new NMFacebookUnity();
                #endif
            }
            return instance;
        }
    }

    public string ExFacebookID
    {
        get
        {
            return exFacebookID;
        }
    }

    public string ExFacebookAccessToken
    {
        get
        {
            return exFacebookAccessToken;
        }
    }

    public bool IsSigned
    {
        get
        {
            return isSigned;
        }
    }

    public string FacebookID
    {
        get
        {
            return facebookID;
        }
    }

    public string AccessToken
    {
        get
        {
            return accessToken;
        }
    }
    
    public delegate void InitializeDelegate(NMResult result);
    public delegate void SignInDelegate(NMResult result);

    public virtual void Initialize(string cbGameObject, InitializeDelegate callback)
    {
    }
    
    public virtual void OnSignIn(string res)
    {
    }

    public virtual void SignIn(SignInDelegate callback)
    {
    }
    
    public virtual void OnRequestMyProfile(string res)
    {
    }
    
    public virtual void RequestMyProfile(int handlerNum)
    {
    }
    
    public virtual void OnRequestFriends(string res)
    {
    }
    
    public virtual void RequestFriends(int handlerNum)
    {
    }
    
    public virtual void OnInviteFriends(string res)
    {
    }

    public virtual void InviteFriends(string message, string title, int handlerNum)
    {
    }
    
    public virtual void OnRequestInviters(string res)
    {
    }
    
    public virtual void RequestInviters(int handlerNum)
    {
    }

    public virtual void OnDeleteInviters(string res)
    {
    }

    public virtual void OnDeletableInviters(string res)
    {
    }

    public virtual void DeleteInviters(List<string> playerIDList, int handlerNum)
    {
    }

    public virtual void OnPostStatusUpdate(string res)
    {
    }

    public virtual void PostStatusUpdate(string message, string name, string picture, string link, string caption, string description, int handlerNum)
    {
    }
    
    public virtual void OnPostPhoto(string res)
    {
    }

    public virtual void PostPhoto(string message, Texture2D texture, int handlerNum)
    {
    }
}
