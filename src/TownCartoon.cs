/*
 * Drives a town comic overlay. Init finds the child text, image and button components by name,
 * wires the buttons and hides the panel. ShowCartoon picks a cartoon by event kind and index,
 * marks it unlocked in CartoonMgr, draws page zero and shows the panel. Next advances one page per
 * click, and on the last page it hands off to the current town menu. Skip hands off at once. The
 * hand-off hides both buttons and sends ShowMenu to the menu chosen by the town scene's
 * currentEnterMenu. Init must run first, because every drawing method uses the components it looks
 * up.
 */
using UnityEngine;
using UnityEngine.UI;

// 타운만화를 조정할 클래스
public class TownCartoon : MonoBehaviour {

    // 만화를 표시할 페이지
    int currentPage;
    // 만화를 표시할 다이얼로그의 이름, 내용
    Text txt_characterName, txt_dialog;
    // 만화에 보여줄 그림들
    Image image_bg, image_characterLeft, image_characterRight;
    // 만화 조작할 버튼들
    Button btn_next, btn_skip;

    // 현재 플레이할 만화의 data
    CartoonData curPageData;

    // 만화 이미지를 초기화 하는 함수
    private void InitImage()
    {
        // Find only searches direct children by name, so these objects must sit directly under
        // this transform.
        image_bg = this.transform.Find("image_bg").GetComponent<Image>();
        image_characterLeft = this.transform.Find("image_characterLeft").GetComponent<Image>();
        image_characterRight = this.transform.Find("image_characterRight").GetComponent<Image>();
    }
    public void InitTownCartoon()
    {
        InitText();
        InitButton();
        InitImage();
        // SetButton must run after InitButton, since it adds listeners to the buttons found there.
        // Each call adds another listener.
        SetButton();
    }
    public void SetCartoonToTown(Page page)
    {
        image_bg.sprite = CartoonMgr.Instance.GetSprite(page.spriteBG);
        //짧은 처리 - 좌, 우
        if (page.isLeft)
        {
            image_characterLeft.sprite = CartoonMgr.Instance.GetSprite(page.spriteCharacter);
        }
        else
        {
            image_characterRight.sprite = CartoonMgr.Instance.GetSprite(page.spriteCharacter);
        }
        // Only the speaker's side is shown, and the hidden side keeps whatever sprite it had
        // before.
        image_characterLeft.gameObject.SetActive(page.isLeft);
        image_characterRight.gameObject.SetActive(!page.isLeft);

        txt_characterName.text = page.characterName;
        txt_dialog.text = page.dialog;
    }
    private void InitText()
    {
        txt_characterName = this.transform.Find("image_dialogArea").Find("txt_characterName").GetComponent<Text>();
        txt_dialog = this.transform.Find("image_dialogArea").Find("txt_dialog").GetComponent<Text>();
    }
    public void CallTownShowMenu()
    {
        this.gameObject.SetActive(true);

        btn_next.gameObject.SetActive(false);
        btn_skip.gameObject.SetActive(false);


        // currentEnterMenu is cast to an index into menuArr. SendMessage then calls ShowMenu on
        // that object's components.
        UIManager.Instance.sceneTown.menuArr[(int)UIManager.Instance.sceneTown.currentEnterMenu]
            .SendMessage("ShowMenu");
    }
    public void GoNextPage()
    {
        // With 3 pages, clicks at pages 0 and 1 move to 1 and 2. A click at page 2 takes the else
        // branch and hands off to the menu.
        if (currentPage < curPageData.pageList.Count - 1)
        {
            currentPage++;
            SetCartoon();
        }
        else if (currentPage == curPageData.pageList.Count - 1)
        {
            CallTownShowMenu();
        }
    }
    public void SetCartoon()
    {
        btn_next.gameObject.SetActive(true);
        btn_skip.gameObject.SetActive(true);

        image_bg.sprite = CartoonMgr.Instance.GetSprite(curPageData.pageList[currentPage].spriteBG);
        //짧은 처리 - 좌, 우       
        if (curPageData.pageList[currentPage].isLeft)
        {
            image_characterLeft.sprite = CartoonMgr.Instance.GetSprite(curPageData.pageList[currentPage].spriteCharacter);
        }
        else
        {
            image_characterRight.sprite = CartoonMgr.Instance.GetSprite(curPageData.pageList[currentPage].spriteCharacter);
        }
        image_characterLeft.gameObject.SetActive(curPageData.pageList[currentPage].isLeft);
        image_characterRight.gameObject.SetActive(!curPageData.pageList[currentPage].isLeft);

        txt_characterName.text = curPageData.pageList[currentPage].characterName;
        txt_dialog.text = curPageData.pageList[currentPage].dialog;
    }   
    public void Init()
    {
        InitTownCartoon();
        // The panel stays hidden until ShowCartoon activates it.
        this.gameObject.SetActive(false);
    }
    public void InitButton()
    {
        btn_next = this.transform.Find("btn_next").GetComponent<Button>();
        btn_skip = this.transform.Find("btn_skip").GetComponent<Button>();
    }
    public void ShowCartoon(TownEventType kind, int cartoonIndex)
    {
        // Resetting the page first makes a replayed cartoon start from its first page.
        currentPage = 0;

        curPageData = CartoonMgr.Instance.cartoonDataFileArr[(int)kind].cartoonList[cartoonIndex];

        // The unlock flag only ever goes from false to true here.
        if (!CartoonMgr.Instance.isUnlockCartoonArr[(int)kind][cartoonIndex])
        {
            CartoonMgr.Instance.isUnlockCartoonArr[(int)kind][cartoonIndex] = true;
        }

        SetCartoon();

        this.gameObject.SetActive(true);
    }
    private void SkipCartoon()
    {
        CallTownShowMenu();
    }
    public void SetButton()
    {
        btn_next.onClick.AddListener(() => GoNextPage());
        btn_skip.onClick.AddListener(SkipCartoon);
    }
}
