// Stand-in for the Google Mobile Ads plugin: the classes that src/GoogleMobileAds and AdMob use.
// No ad server is reached: a request loads at once, and each ad keeps what a caller can see.
namespace GoogleMobileAds.Api
{
    using System;

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        /// <summary>
        /// A width of -1 spans the screen.
        /// </summary>
        public static readonly AdSize SmartBanner = new AdSize(-1, 50);
        public static readonly AdSize Banner = new AdSize(320, 50);

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            Size = adSize;
            Position = position;
        }

        public AdSize Size { get; private set; }

        public AdPosition Position { get; private set; }

        public bool IsLoaded { get; private set; }

        public bool IsShown { get; private set; }

        /// <summary>
        /// A loaded banner shows at once.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            IsLoaded = true;
            IsShown = true;
        }

        public void Show()
        {
            IsShown = IsLoaded;
        }

        public void Hide()
        {
            IsShown = false;
        }

        public void Destroy()
        {
            IsLoaded = false;
            IsShown = false;
        }
    }

    public class InterstitialAd
    {
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public event EventHandler<EventArgs> OnAdLoaded;

        public bool IsShown { get; private set; }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            if (OnAdLoaded != null)
            {
                OnAdLoaded(this, EventArgs.Empty);
            }
        }

        public void Show()
        {
            IsShown = loaded;
        }

        public void Destroy()
        {
            loaded = false;
        }
    }
}
