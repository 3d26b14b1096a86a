namespace Infragistics.WebUI.WebDataInput
{
	using System;
	using System.Drawing.Design;
	using System.Web.UI;
	using System.ComponentModel;	

	/// <summary>
	/// Declares all properties of the rounded corner images 
	/// used in the rendering of the WebDataInput control.
	/// </summary>
	public class ButtonRoundedCorners
	{		
		#region ViewState IDs of all properties

		// Identifiers of ViewState items must not be the same 
		// as the images identifier defined in the base class.
		private const String ImageUrlID = "R0";
		/// <summary>
		/// Image keys R0 to R4 must stay consecutive from R0, because ImageAt builds keys as "R" +
		/// index and HasData reads the first numberOfImages of them.
		/// </summary>
		private const String HoverImageUrlID = "R1";
		private const String FocusImageUrlID = "R2";
		private const String PressedImageUrlID = "R3";
		private const String DisabledImageUrlID = "R4";
		/// <summary>
		/// Keys R5 to R9 are reserved for checked-state images so the numbering stays contiguous up
		/// to R14 for Reset.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never ), Browsable (false)]
		protected const String CheckedImageUrlID = "R5";
		[EditorBrowsable( EditorBrowsableState.Never ), Browsable (false)]
		protected const String CheckedHoverImageUrlID = "R6";
		[EditorBrowsable( EditorBrowsableState.Never ), Browsable (false)]
		protected const String CheckedFocusImageUrlID = "R7";
		[EditorBrowsable( EditorBrowsableState.Never ), Browsable (false)]
		protected const String CheckedPressedImageUrlID = "R8";
		[EditorBrowsable( EditorBrowsableState.Never ), Browsable (false)]
		protected const String CheckedDisabledImageUrlID = "R9";

		/// <summary>
		/// Keys R10 to R14 continue the same sequence; NumOfProps must stay one more than the
		/// highest index, 14 + 1 = 15.
		/// </summary>
		private const String RenderingTypeID = "R10";
		private const String MaxWidthID = "R11";
		private const String MaxHeightID = "R12";
		private const String WidthOfRightEdgeID = "R13";
		private const String HeightOfBottomEdgeID = "R14";

		/// <summary>
		/// Reset removes keys R0 through R(NumOfProps - 1), so a key added beyond R14 is not
		/// cleared unless this count grows.
		/// </summary>
		private const Int32 NumOfProps = 15;

		#endregion

		#region Default property values.

		/// <summary>
		/// Default maximum width of the button. 
		/// Used in the large scale rendering cooperating with 
		/// virtual image.
		/// </summary>
		public const Int32 DefMaxWidth = 180;
		
		/// <summary>
		/// Default maximum height of the button.
		/// </summary>
		public const Int32 DefMaxHeight = 30;

		/// <summary>
		/// Default width of the right edge.
		/// </summary>
		private const Int32 DefSizeOfEdges = 3;

		#endregion
		
		#region Private members

		/// <summary>
		/// Reference to the owner.
		/// </summary>
		protected WebImageButton owner = null;


		/// <summary>
		/// Number of images participating in the rendering.
		/// </summary>
		protected Int32 numberOfImages = 5;
		#endregion

		#region Ctors 

		/// <summary>
		/// Initializes a new instance of the <see cref="ButtonRoundedCorners"/> class with a dependent owner object.
		/// </summary>
		/// <param name="owner">The owner of this instance.</param>
		internal ButtonRoundedCorners ( WebImageButton owner ) 
		{
			// Without an owner every property read and write goes to a throwaway StateBag, so
			// nothing set on this instance is kept.
			this.owner = owner;
			// Five images cover keys R0 to R4, the plain, hover, focus, pressed and disabled urls.
			this.numberOfImages = 5;
		}
		#endregion

		#region ViewState prop

		/// <summary>
		/// Values are stored in the owner's bag, so they persist with the owner's view state and
		/// share its key space with the owner's own entries.
		/// </summary>
		private System.Web.UI.StateBag ViewState 
		{
			get 
			{
                if ( owner != null )
				{								
					return owner.GetBag();
				}

				// A new empty bag is created on every access, so a value written here is gone by
				// the next read and each getter returns its default.
				return new System.Web.UI.StateBag();
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the rendering type of the button relative to the text length.
		/// </summary>
		[LocalizedDescription("LD_RoundedCorners_RenderingType"),DefaultValue(ButtonRoundedCornersType.Auto)]
		[NotifyParentProperty (true) ] 
		public ButtonRoundedCornersType RenderingType 
		{
			get 
			{	
				// A missing entry or a value of another type falls back to Auto instead of
				// throwing on the cast.
				Object obj = ViewState[RenderingTypeID];
				if ( obj is ButtonRoundedCornersType ) 
				{
					return (ButtonRoundedCornersType)obj;
				}

				return ButtonRoundedCornersType.Auto ;
			}

			set 
			{
				ViewState[RenderingTypeID] = value;				
			}
		}


		/// <summary>
		/// Gets or sets the maximum width of the rendered button
		/// use as an upper limit for large scale rendering.
		/// </summary>
		[DefaultValue(DefMaxWidth ) ]
		[NotifyParentProperty (true) ] 
		[LocalizedDescription("LD_RoundedCorners_MaxWidth")]
		public Int32 MaxWidth 
		{
			get 
			{	
				// The type test means a missing or non-integer entry reads back as DefMaxWidth,
				// 180. No range check is made, so zero or negative values are stored as given.
				Object obj = ViewState[MaxWidthID];
				if ( obj is Int32 ) 
				{
					return (Int32)obj;
				}

				return DefMaxWidth ;
			}

			set 
			{
				ViewState[MaxWidthID] = value;
			}
		}


		/// <summary>
		/// Gets or sets the maximum height of the rendered button
		/// use as an upper limit for large scale rendering.
		/// </summary>
		[DefaultValue(DefMaxHeight)]
		[NotifyParentProperty (true) ] 
		[LocalizedDescription("LD_RoundedCorners_MaxHeight")]
		public Int32 MaxHeight 
		{
			get 
			{	
				// A missing or non-integer entry reads back as DefMaxHeight, 30.
				Object obj = ViewState[MaxHeightID];
				if ( obj is Int32 ) 
				{
					return (Int32)obj;
				}

				return DefMaxHeight ;
			}

			set 
			{
				ViewState[MaxHeightID] = value;
			}
		}


		/// <summary>
		/// Gets or sets the width of the right edge of the rounded 
		/// corner button.
		/// </summary>
		[DefaultValue(DefSizeOfEdges ) ]
		[NotifyParentProperty (true) ] 
		[LocalizedDescription("LD_RoundedCorners_WidthOfRightEdge")]
		public Int32 WidthOfRightEdge 
		{
			get 
			{	
				// Shares the default of 3 with HeightOfBottomEdge; HasData compares both against
				// that one constant.
				Object obj = ViewState[WidthOfRightEdgeID];
				if ( obj is Int32 ) 
				{
					return (Int32)obj;
				}
				return DefSizeOfEdges;
			}

			set 
			{
				ViewState[WidthOfRightEdgeID] = value;
			}
		}


		/// <summary>
		/// Gets or sets the height of the bottom edge of the rounded 
		/// corner button.
		/// </summary>
		[DefaultValue(DefSizeOfEdges)]
		[NotifyParentProperty (true) ] 
		[LocalizedDescription("LD_RoundedCorners_HeightOfBottomEdge")]
		public Int32 HeightOfBottomEdge 
		{
			get 
			{	
				Object obj = ViewState[HeightOfBottomEdgeID];
				if ( obj is Int32 ) 
				{
					return (Int32)obj;
				}

				return DefSizeOfEdges ;
			}

			set 
			{
				ViewState[HeightOfBottomEdgeID] = value;
			}
		}


		/// <summary>
		/// Gets or sets the image url in the non-verbose rendering style.
		/// </summary>
		[DefaultValue("")]
		[Editor( "Infragistics.WebUI.Design.FilePathUIEditor, " + AssemblyRef.Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[NotifyParentProperty (true) ] 
		[LocalizedDescription("LD_RoundedCorners_ImageUrl")]
		public String ImageUrl 
		{
			get
			{
				return this.GetProp( ImageUrlID );
			}
			set
			{
				this.SetProp( ImageUrlID, value );
			}
		}


		/// <summary>
		/// Gets or sets the hover image url in the non-verbose rendering style.
		/// </summary>
		[DefaultValue("")]
		[Editor( "Infragistics.WebUI.Design.FilePathUIEditor, " + AssemblyRef.Design, typeof( System.Drawing.Design.UITypeEditor ) )]
		[NotifyParentProperty (true) ] 
		[LocalizedDescription("LD_RoundedCorners_HoverImageUrl")]
		public String HoverImageUrl 
		{
			get
			{
				return this.GetProp( HoverImageUrlID );
			}
			set
			{
				this.SetProp( HoverImageUrlID, value );
			}
		}


		/// <param name="value">The image url to be applied to the Focus state for the <see cref="WebImageButton"/>.</param>
		/// <summary>
		/// Gets or sets the image url to be applied to the Focus state for the Button.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty (true) ] 
		[Editor( "Infragistics.WebUI.Design.FilePathUIEditor, " + AssemblyRef.Design, typeof( System.Drawing.Design.UITypeEditor ) )]		
		[LocalizedDescription("LD_RoundedCorners_FocusImageUrl")]
		public String FocusImageUrl 
		{
			get
			{
				return this.GetProp( FocusImageUrlID );
			}
			set
			{
				this.SetProp( FocusImageUrlID, value );
			}
		}

		/// <summary>
		/// Gets or sets the image url to be applied to the pressed state of the Button.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty (true) ] 
		[Editor( "Infragistics.WebUI.Design.FilePathUIEditor, " + AssemblyRef.Design, typeof( System.Drawing.Design.UITypeEditor ) )]		
		[LocalizedDescription("LD_RoundedCorners_PressedImageUrl")]
		public String PressedImageUrl 
		{
			get
			{
				return this.GetProp( PressedImageUrlID );
			}
			set
			{
				this.SetProp( PressedImageUrlID, value );
			}
		}

		/// <summary>
		/// Gets or sets the image url to be applied to the disabled state of the Button.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty (true) ] 
		[Editor( "Infragistics.WebUI.Design.FilePathUIEditor, " + AssemblyRef.Design, typeof( System.Drawing.Design.UITypeEditor ) )]		
		[LocalizedDescription("LD_RoundedCorners_DisabledImageUrl")]
		public String DisabledImageUrl 
		{
			get
			{
				return this.GetProp( DisabledImageUrlID );
			}
			set
			{
				this.SetProp( DisabledImageUrlID, value );
			}
		} 
		

		/// <summary>
		/// A non-string or missing entry gives null, unlike GetProp, which gives an empty string;
		/// callers must handle both.
		/// </summary>
		internal String ImageAt ( Int32 i ) 
		{
			return ViewState[ "R" + i ] as String;
		}



		#endregion

		#region Protected prop helpers
		protected String GetProp ( String id ) 
		{
			// A null value or a missing key reads back as String.Empty, so the getters never
			// return null.
			Object obj = ViewState[ id ];
			if ( obj is String ) 
			{
				return (String)obj;
			}

			return String.Empty;
		}

		/// <summary>
		/// Setting null stores null, which GetProp then reads back as an empty string.
		/// </summary>
		protected void SetProp ( String id, String val ) 
		{
			// The value is stored before the designer is notified, so the designer sees the new
			// value.
			ViewState[ id ] = val;

			// Was previously calling ApplyChanges which was causing Visual
			// Studio to show an error (see bug #2720)
            if (owner != null)
				owner.UpdateDesigner("RoundedCorners" );
		}

		#endregion
   	
		#region ToString override
		/// <summary>
		/// Shows only the rendering type, so two instances with different sizes or images print the
		/// same text.
		/// </summary>
		public override string ToString()
		{
			return RenderingType.ToString();
		}
		#endregion
		
		
		#region Internal helpers

		/// <summary>
		/// True when any setting differs from its default; an image path counts only when it is
		/// non-null and non-empty.
		/// </summary>
		internal Boolean HasData ()
		{
			// The size and type checks come first because they need no loop; any one change
			// returns early.
			if ( MaxHeight != DefMaxHeight ||
				MaxWidth != DefMaxWidth ||
				HeightOfBottomEdge != DefSizeOfEdges ||
				WidthOfRightEdge != DefSizeOfEdges ||
				RenderingType != ButtonRoundedCornersType.Auto )
			{
				return true;
			}

			// Only keys R0 to R(numberOfImages - 1) are checked, so checked-state images in R5 to
			// R9 do not count here.
			for ( Int32 i = 0 ; i < this.numberOfImages; i ++ ) 
			{
				String path = this.ImageAt ( i );
				if (path != null && path.Length > 0  ) 
				{
					return true;
				}
			}
			return false;
		}


		/// <summary>
		/// Removing the keys, rather than writing defaults, makes every getter fall back to its
		/// default and HasData return false.
		/// </summary>
		public void Reset()
		{
			for ( Int32 i = 0 ; i < NumOfProps; ++i ) 
			{
				ViewState.Remove("R" + i);
			}
		}
		#endregion
	}
}
