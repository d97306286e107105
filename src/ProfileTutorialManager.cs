/*
 * Runs the profile-screen tutorial by passing six step types to StartTutorials: first
 * ProfilePrepare, which opens the panel, and last ProfileDiy5, which records completion.
 */
using UnityEngine;
using Jalrinor.Boxing.Tutorials;
using Jalrinor.Tutorials;

public class ProfileTutorialManager : TutorialManager
{
    public ProfileTutorialManager()
    {

    }

    private void Start()
    {
    }

    public void PlayingTutorial()
    {
        StartTutorials(new System.Type[]{
            typeof(ProfilePrepare),
            typeof(ProfileDiy),
            typeof(ProfileDiy2),
            typeof(ProfileDiy3), 
            typeof(ProfileDiy4), 
            typeof(ProfileDiy5), 
        });
    }
}
