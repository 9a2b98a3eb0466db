using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources; 
using System.Timers;

using UtilityLibrary;
using UtilityLibrary.CommandBars;

using HWND = System.IntPtr;


namespace AlvaTra.Studio.Framework
{
  /// <summary>
  /// Status Bar Animation is drawn in a StatusBarPanel
  /// </summary>
	class AnimatedStatusBarPanel : System.Windows.Forms.StatusBarPanel 
	{
    System.Timers.Timer m_timer; //will call OnTimedEvent
    Bitmap              m_images;   //IMAGE containing all Frames side by side
    int                 m_nrImages; //inside an IMAGE                 
    int                 m_currentImage;

    /// <summary>
    /// frameRate must be above zero; 1000/frameRate gives the interval in whole milliseconds, e.g.
    /// 10 gives 100 ms.
    /// </summary>
    public AnimatedStatusBarPanel(string resourceName, int frameRate)
    {
      ResourceManager rm = new ResourceManager(typeof(WorkBench));      
      m_images = (Bitmap) rm.GetObject(resourceName);

      // If the resource is missing, the panel stays a plain panel with no timer and no owner
      // drawing, so DrawItem is never called with null images.
      if (m_images!=null)
      {
        // Frames are squares side by side, so width/height is the frame count, e.g. 160x16 gives
        // 10; a partial frame at the right edge is dropped.
        m_nrImages= m_images.Width/m_images.Height; //store number of images
        // Six pixels wider than one frame, e.g. 16 px frames give a 22 px panel.
        Width=m_images.Height+6; //set panel width according to one of them

        Style= StatusBarPanelStyle.OwnerDraw;

        //Create a timer that controls playing of images over time
        m_timer = new System.Timers.Timer((1000/frameRate)); 
        m_timer.Elapsed += new ElapsedEventHandler(OnTimedEvent); 
        m_timer.Start();
      }
    }

    protected override void Dispose(bool disposing)
    {
      // The timer exists only when the image was loaded.
      if (disposing && m_timer!=null)
        m_timer.Stop ();	  
      base.Dispose(disposing);
    }

    private void OnTimedEvent(object sender, ElapsedEventArgs e)
    {
      StatusBar bar= Parent;
      if (bar!=null && bar.InvokeRequired)
      {
        if (bar.IsHandleCreated)
          bar.BeginInvoke(new ElapsedEventHandler(OnTimedEvent), new object[] {sender, e});
        return;
      }
      m_currentImage++;
      // Wraps so that leftPos in DrawItem never points past the strip.
      if (m_currentImage>=m_nrImages)
        m_currentImage=0;

      if (Parent!=null)
      {
        Rectangle r= Parent.ClientRectangle;
        // Summing the widths of the panels before this one gives its x offset, so only its own
        // area is repainted.
        int left=0;
        foreach(StatusBarPanel p in Parent.Panels)           
          if (p==this)
          {
            r.X=left; //change to our paint-rectangle
            r.Width=Width;
            break;
          }
          else
            left+=p.Width;

        //send WM_PAINT to Parent-StatusBar for the Panel-area
        Parent.Invalidate(r); //will call DrawItem() before WM_PAINT returns ; 
      }
    }

    /// <summary>
    /// Normally Called by Parent-StatusBar on its WM_PAINT message. 
    /// Since DrawItem is the only item drawn in this Panel, it 
    /// is triggered by OnTimedEvent() invalidating the panel area.
    /// </summary>
    public void DrawItem(StatusBarDrawItemEventArgs e)
    {
      int frameWidth= m_images.Height; //height==width ==> true square frames in a PNG!
      int leftPos   = m_currentImage*frameWidth; //Only copy a square;
      Rectangle srcRect= new Rectangle(leftPos, 0, frameWidth,frameWidth);

      Rectangle panelRect= e.Bounds; //rectangle of this panel in the statusbar
      // Centres the frame, e.g. a 22 px panel and 16 px frame give an offset of 3.
      int left= panelRect.X+(panelRect.Width- frameWidth)/2; //center on horizontal axis
      int top = panelRect.Y+(panelRect.Height-frameWidth)/2; //center on vertical axis
      e.Graphics.DrawImage(m_images, left, top, srcRect, GraphicsUnit.Pixel);
    }
  }

}
