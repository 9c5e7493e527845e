/// <summary>
/// Hides currentMenu, shows the given menu and stores it, so currentMenu must be set first.
/// </summary>
public class GameMenuManager
{
    public Menu currentMenu;

    public void ChangeMenu(Menu menu)
    {
        currentMenu.gameObject.SetActive(false);

        menu.gameObject.SetActive(true);

        currentMenu = menu;
    }
}
