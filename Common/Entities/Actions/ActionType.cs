using Core.ActionTypes.Delete;
using Core.ActionTypes.Facebook;
using Core.ActionTypes.ImageResize;

namespace Common.Entities.Actions
{
    /// <summary>
    /// The IDs of the action types the setup wizard adds, as registered from ActionTypeFactory.
    /// The wizard's delete recycles the original, so Delete is the recycle type, which also reads
    /// a saved delete back as recycling.
    /// </summary>
    public static class ActionType
    {
        public static readonly string ResizeImage = new ImageResizeActionType().ID.ToString();
        public static readonly string UploadFacebookImage = new FacebookUploadImageType().ID.ToString();
        public static readonly string Delete = new RecycleActionType().ID.ToString();
    }
}
