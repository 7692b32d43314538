/**
 * This interface acts as the mediator between the model and the view in the MVC pattern.
 * 
 * This interface should be implemented by all views and any model that wishes to add a change observer.
 */

public interface IModelObserver
{
    /// <summary>
    /// The option tells which part changed; a playlist load sends Wallpaper, then Model.
    /// </summary>
    void ModelStateChanged(object sender, PlaylistOption option);
}
