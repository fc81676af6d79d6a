/*
 * At startup, records the test level, points LangData's three current tables at the arrays for the
 * system language, then loads scene 1. This means the language is set before any LangData getter
 * runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScript : MonoBehaviour
{
    [SerializeField]
    int loadTestLevel;
    /// <summary>
    /// Static copy of the serialized loadTestLevel, readable after this scene unloads.
    /// </summary>
    public static int testLevel;
    void Start()
    {

	
		testLevel = loadTestLevel;
		// Each case assigns all three tables together, so UI text and achievements share one
		// language.
		switch(Application.systemLanguage)
			{
			case SystemLanguage.Arabic:
			LangData.currentSystemLang = LangData.langArabic;
			LangData.currSystemAchTitle = LangData.achTitleArabic;
			LangData.currSystemAchDetail = LangData.achDetailArabic;
			break;
			
			case SystemLanguage.English:
			LangData.currentSystemLang = LangData.termsEnglishDefault;	
			LangData.currSystemAchTitle = LangData.achTitleEngDefault;
			LangData.currSystemAchDetail = LangData.achDetailEngDefault;
			break;
			
			case SystemLanguage.French:
			LangData.currentSystemLang = LangData.langFrench;
			LangData.currSystemAchTitle = LangData.achTitleFrench;
			LangData.currSystemAchDetail = LangData.achDetailFrench;	
			break;
			
			case SystemLanguage.Portuguese:
			LangData.currentSystemLang = LangData.langPortuguese;	
			LangData.currSystemAchTitle = LangData.achTitlePortuguese;
			LangData.currSystemAchDetail = LangData.achDetailPortuguese;
			break;
			
			case SystemLanguage.Spanish:
			LangData.currentSystemLang = LangData.langSpanish;
			LangData.currSystemAchTitle = LangData.achTitleSpanish;
			LangData.currSystemAchDetail = LangData.achDetailSpanish;	
			break;
			
			case SystemLanguage.Turkish:
			LangData.currentSystemLang = LangData.langTurkish;
			LangData.currSystemAchTitle = LangData.achTitleTurkish;
			LangData.currSystemAchDetail = LangData.achDetailTurkish;	
			break;
			
			// Any language without its own case, such as German, falls back to English.
			default:
			LangData.currentSystemLang = LangData.termsEnglishDefault;	
			LangData.currSystemAchTitle = LangData.achTitleEngDefault;
			LangData.currSystemAchDetail = LangData.achDetailEngDefault;
			break;
			
			}
			
			// Every branch above assigns a non-null array, so this fallback applies only if a
			// static table were itself null.
			if(LangData.currentSystemLang == null)
			{
			LangData.currentSystemLang = LangData.termsEnglishDefault;	
			LangData.currSystemAchTitle = LangData.achTitleEngDefault;
			LangData.currSystemAchDetail = LangData.achDetailEngDefault;
			
			}
			
			
			
        print("Loading Level 1");
        
        // Loads the scene at build index 1, replacing the splash scene.
        SceneManager.LoadScene(1);
      
    }
}
