/*
 * Pairs a captcha Id with its Image, which is carried as a string.
 */
namespace VelraTro.Model
{
    public class CaptchaResponse : IResponse, IEntity
    {
        public virtual string Id { get; set; }

        public virtual string Image { get; set; }
    }
}
